/*
 * Drives a friends window with three tabs: inviting others (search and rewards), invitations
 * received, and suggested friends. OnEnable resets the tab state to Null and rebuilds the
 * received-invitation rows. TagListener then switches panels through FriendTagListener and the
 * matching Load method. Rows are built from MyFriendDAO lists and tracked by id in two
 * dictionaries; the public response methods use these to restyle or drop rows. Buttons reach
 * private handlers through method names passed as strings, so renaming a handler means updating
 * its string, and isCanInviting blocks new invite clicks until the pending one is answered.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using zillionaire.uicommon;
using protocol;
using zillionaire.module.login;
using zillionaire.module.shop;
using config;
using zillionaire.data;

namespace zillionaire.module.friends
{
	public class UIFriendsScript : AbsUIWindow
	{
		public GameObject inviteMeFriendItem;
		public GameObject suggestionFriendItem;
		
		public FriendsTagScript tagPanel;
		public GameObject Top, Bottom,Effect;
		public GameObject[] tags;
		
		public UIAtlas spcial;
		public UIAtlas common0Atlas;
		
		public UIInput inputSearch;
		public FriendsInviteScript inviteOthersTab;
		public GameObject[] InviteRewardGO;
		public FriendsInviteMeScript inviteMeTab;
		public FriendsSuggestionScript mySuggestionTab;

		/// <summary>
		/// Holds the open tab. TagListener compares against it, so reselecting the open tab does
		/// nothing, and Null makes the next selection always load.
		/// </summary>
		private UIFriendsScript.FriendTagStatus friendTagStatus = UIFriendsScript.FriendTagStatus.Null;
		private enum FriendTagStatus
		{
			InviteFriend = 0,
	        InviteMe = 1,
	        SuggestionFriend = 2,
	        Null = 3,
		}
		/// <summary>
		/// While false, InviteFriendListener returns at once. It is cleared when an invite starts
		/// and set again on each early return, on a refusal by CanInviteFriend, and in
		/// InviteFriendRsp.
		/// </summary>
		private bool isCanInviting = true;

		/// <summary>
		/// friendsRewardCount, friendsRewardString and friendsNumReward are parallel lists filled
		/// once by SetFriendReward, so index i of each describes the same reward tier.
		/// </summary>
		private List<string> friendsRewardString = new List<string>();
		private List<int> friendsRewardCount = new List<int>();
	    private List<string> friendsRewardPic = new List<string>();
		private List<string> friendsNumReward = new List<string>();
	   
		/// <summary>
		/// Received-invitation rows keyed by invitation id. An answered entry is removed here, but
		/// its row object stays in the grid until OnEnable destroys the grid children.
		/// </summary>
		private Dictionary<string, GameObject> friendInvitationDict = new Dictionary<string, GameObject>();
		/// <summary>
		/// Suggested-friend rows keyed by user id; an entry is removed when its row is closed, and
		/// all are cleared by DestroySuggestion.
		/// </summary>
		private Dictionary<string, GameObject> suggestionFriendDict = new Dictionary<string, GameObject>();

		/// <summary>
		/// Runs each time the window is shown: it hides the shared main-screen UI, then rebuilds
		/// the invitation tab from scratch.
		/// </summary>
		void OnEnable()
		{
			WindowCommonUI.Instance().ManageCommonDragCamera(Window.MAIN, false);
			CommonNotificationBeh.Instance().SetActive(false);
			Top.SetActive(false);
			Bottom.SetActive(false);
			Effect.SetActive(false);
			
			// Resetting to Null makes the TagListener call below run its load step even if that
			// tab was open last time.
			this.friendTagStatus = UIFriendsScript.FriendTagStatus.Null;
			this.inviteMeTab.ShowInviteMePanel(false);
			this.mySuggestionTab.ShowMySuggestionPanel(false);

			this.tagPanel.SetMyId("ID："+ DataModule.Instance().MySelfDAO.UniqueId);

			// Grid children are gathered into a list first, and only then destroyed.
			List<GameObject> gos = new List<GameObject>();
			for (int i = 0; i < this.inviteMeTab.inviteMeGrid.transform.childCount; i++)
			{
				gos.Add(this.inviteMeTab.inviteMeGrid.transform.GetChild(i).gameObject);
			}
			foreach (GameObject go in gos)
			{
				Destroy(go);
			}

			// Destroying the tracked rows and clearing the dictionary lets CreateInviteMsg rebuild
			// every pending invitation rather than skip ids it already knows.
			foreach (string key in this.friendInvitationDict.Keys)
			{
				Destroy(this.friendInvitationDict[key]);
			}
			this.friendInvitationDict.Clear();

			SetInvitationCount();
			// Opens on the received-invitations tab when any invitation is pending, otherwise on
			// the invite-others tab.
			int count = DataModule.Instance().MyFriendDAO.FriendsInvitation.Count;
			if (count > 0)
			{
				TagListener("1");
			}
			else
			{
				TagListener("0");
			}

			// Suggestions are requested only while FriendsModule's flag is unset, and the flag
			// stays set for later openings.
			if (!FriendsModule.Instance().IsSendSuggestion)
			{
				LoginModule.Instance().SuggestionFriendReq();
				FriendsModule.Instance().IsSendSuggestion = true;
			}
			SetOwnFriendsLabel();
		}

		public override void OnMonoDisable()
		{
			this.CloseAllAlert();
		}

	    private void TipsTextNoTitleMessageGold(string id)
		{
			ShopModule.Instance().EnterGold(true);
		}

		private void TipsTextNoTitleMessageDiamond(string id)
		{
			ShopModule.Instance().EnterDiamond(true);
		}

		private void TipsTextNoTitleClose()
		{
			WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
		}

		private void TipsTextSureCancleNoTitleAlertClose()
		{
			WindowCommonUI.Instance().TipsTextSureCancleNoTitleClose();
		}

		private void TipsTextNoTitleCloseBtnClose()
		{
			WindowCommonUI.Instance().TipsTextNoTitleCloseBtnClose();
		}

		/// <summary>
		/// Does nothing when no WindowCommonUI instance exists.
		/// </summary>
		private void CloseAllAlert()
		{
			if (WindowCommonUI.Instance() != null)
			{
				WindowCommonUI.Instance().CloseAllAlert(true);
			}
		}

		/// <summary>
		/// Switches to tab "0", "1" or "2"; any other id is ignored. The styling and load steps run
		/// only on a change, so choosing "2" twice loads suggestions once.
		/// </summary>
		private void TagListener(string id)
		{
			switch (id)
			{
				case "0":
					if(this.friendTagStatus != UIFriendsScript.FriendTagStatus.InviteFriend)
					{
						this.FriendTagListener(0);
						this.InviteFriendLoad();
					}
					this.friendTagStatus = UIFriendsScript.FriendTagStatus.InviteFriend;
					break;
				case "1":
					if (this.friendTagStatus != UIFriendsScript.FriendTagStatus.InviteMe)
					{
						this.FriendTagListener(1);
						this.InviteMeLoad();
					}
					this.friendTagStatus = UIFriendsScript.FriendTagStatus.InviteMe;
					break;
				case "2":
					if (this.friendTagStatus != UIFriendsScript.FriendTagStatus.SuggestionFriend)
					{
						this.FriendTagListener(2);
						this.SuggestionFriendsLoad();
					}
					this.friendTagStatus = UIFriendsScript.FriendTagStatus.SuggestionFriend;
					break;
			}
		}

		/// <summary>
		/// Styles the tab buttons for index idx. The chosen tab is white, unclickable and at depth
		/// 6, so it draws over its neighbours; for example idx 1 gives depths {0, 6, 1}. The other
		/// tabs are greyed and clickable. Only three depths exist, so tags may hold at most three
		/// entries.
		/// </summary>
		private void FriendTagListener(int idx)
		{
			int[] depths = new int[3];
			switch (idx)
			{
				case 0:
					depths[0] = 6;
					depths[1] = 1;
					depths[2] = 0;
					SetInvitationCount();
					break;
	            case 1:
					depths[0] = 0;
					depths[1] = 6;
					depths[2] = 1;
					break;
	            case 2:
					depths[0] = 0;
					depths[1] = 1;
					depths[2] = 6;
					SetInvitationCount();
					break;
			}
	        for (int i = 0; i < tags.Length; i++)
	        {
	            if (idx == i)
	            {
	                this.tags[i].transform.Find("Background").GetComponent<UISprite>().spriteName = this.tags[i].name + "Light";
	                this.tags[i].transform.Find("Background").GetComponent<UISprite>().color = new Color(1, 1, 1);
	                this.tags[i].transform.Find("Background").GetComponent<UISprite>().depth = depths[i];
	                this.tags[i].GetComponent<ButtonPressScript>().CanClick = false;
	            }
	            else
	            {
	                this.tags[i].transform.Find("Background").GetComponent<UISprite>().spriteName = this.tags[i].name + "Light";
	                this.tags[i].transform.Find("Background").GetComponent<UISprite>().color = new Color(0.7529412f, 0.7529412f, 0.7529412f);
	                this.tags[i].transform.Find("Background").GetComponent<UISprite>().depth = depths[i];
	                this.tags[i].GetComponent<ButtonPressScript>().CanClick = true;
	            }
	        }
		}

		/// <summary>
		/// Shows the badge with the new-invitation count, or hides it and stops its alpha tween at
		/// zero. The refuse-all button shows only while FriendsInvitation is non-empty.
		/// </summary>
		public void SetInvitationCount()
		{
	        int totalCount = DataModule.Instance().MyFriendDAO.NewFriendInvitationCount;
			
	        this.tagPanel.SetInviteMeCountLabel(totalCount.ToString());
	        if (totalCount == 0)
	        {
	            this.tagPanel.ShowInviteMeCount(false);
	            UICommon.DisableTween(this.tagPanel.inviteMeCount, TweenType.Alpha);
	        }
	        else
	        {
	            this.tagPanel.ShowInviteMeCount(true);
	            this.tagPanel.SetInviteMeCountLabel(totalCount.ToString());
	        }

	        if (DataModule.Instance().MyFriendDAO.FriendsInvitation.Count > 0)
	        {
	            this.inviteMeTab.ShowBtnRefuseAll(true);
	        }
	        else
	        {
	            this.inviteMeTab.ShowBtnRefuseAll(false);
	        }
		}

	    public void SetOwnFriendsLabel()
	    {
			inviteOthersTab.SetOwnFriendsLable(DataModule.Instance().MyFriendDAO.FriendsInfo.Count.ToString());
	    }

	    /// <summary>
	    /// Repositions both grids every physics step, so rows added or destroyed elsewhere get laid
	    /// out without further calls.
	    /// </summary>
	    void FixedUpdate()
	    {
	        inviteMeTab.RepositionInviteMeGrid();
	        mySuggestionTab.RepositionSuggestionGrid();
	    }
		
	    /// <summary>
	    /// Styles a row's accept button. true clears the label and shows the Sent sprite from the
	    /// special atlas; false restores the green button with its text label and common
	    /// background.
	    /// </summary>
	    private void SetInvitedFriend(GameObject invitedFriend, bool isInvited)
	    {
	        FriendsItemScript friendItemScript = invitedFriend.GetComponent<FriendsItemScript>();
	        if (isInvited)
	        {
				friendItemScript.SetBtnAccept(string.Empty, !isInvited);
				friendItemScript.ShowCommonBg(false);
	            friendItemScript.SetBtnBg(this.spcial, "Sent");
	        }
	        else
	        {
	            UIZillionaireCommon.SetBtnEnable(friendItemScript.btnAccept, UIZillionaireCommon.BTNCOLOR.GREEN, false);
				friendItemScript.SetBtnAccept("加为好友", !isInvited);
				friendItemScript.ShowCommonBg(true);
	            friendItemScript.SetBtnBg(this.common0Atlas, "greenBtn");
	        }
	    }
			
	    public void ServerFailed()
	    {
			WindowCommonUI.Instance().TipsScreenCenter(this.transform, "对方所在服务器维护中", true);
	    }
		
	    public void GoToMain()
	    {
	        WindowManagerBeh.Instance().PushWindow(Window.MAIN);
	    }

		/// <summary>
		/// Unlike TagListener, this always restyles and reloads the suggestion tab, even when it is
		/// already open.
		/// </summary>
		public void GoSuggestionFriend()
		{
			this.FriendTagListener(2);
			this.SuggestionFriendsLoad();
			this.friendTagStatus = UIFriendsScript.FriendTagStatus.SuggestionFriend;
		}
		
	    /// <summary>
	    /// Restores the invite-others tab to its default view: search result hidden, reward panel
	    /// and suggestion tips shown, input emptied. Then it refreshes the rewards and hides the
	    /// other two tabs.
	    /// </summary>
	    private void InviteFriendLoad()
	    {
			inviteOthersTab.ShowSearchedPanel(false);
			inviteOthersTab.ShowNotFindFriend(false);
			inviteOthersTab.ShowInviteFriendsPanel(true);
			inviteOthersTab.ShowDividingSprite(true);
			inviteOthersTab.ShowBtnSuggestionFriend(true);
			inviteOthersTab.ShowFriendsRewardsPanel(true);
			inviteOthersTab.ShowSuggestionFriendTips(true);
			inviteOthersTab.SetSuggetionFriendTips(config.Config.Instance().GetTransateConfig("TL100073").Description,
                config.Config.Instance().GetTransateConfig("TL100074").Description);
			inviteOthersTab.SetSearchInputValue(string.Empty);
			
			this.inviteMeTab.ShowInviteMePanel(false);
			this.mySuggestionTab.ShowMySuggestionPanel(false);

	        inviteOthersTab.ResetSearchInput();
	        SetFriendReward();
	    }
		/// <summary>
		/// Checks the search text before sending a request. It rejects, in order, the player's own
		/// id, non-numeric text such as "abc", and a friend list whose count equals MaxFriendSize.
		/// The parsed number only validates the text; the request sends the original string.
		/// </summary>
		private void SearchFriend()
		{
			int id = 0;

			if (inviteOthersTab.GetSearchInputValue().Equals(DataModule.Instance().MySelfDAO.UniqueId))
			{
				WindowCommonUI.Instance().TipsFailCenterAlert(transform, config.Config.Instance().GetTransateConfig("1020003").Description, false);
				return;
		    }
		    
	        if (!int.TryParse(inviteOthersTab.GetSearchInputValue(), out id))
	        {
	            WindowCommonUI.Instance().TipsFailCenterAlert(transform, config.Config.Instance().GetTransateConfig("1020004").Description, false);
	            return;
	        }
				
		    if (DataModule.Instance().MyFriendDAO.FriendsInfo.Count == config.Config.Instance().GetConfigIntValue("MaxFriendSize"))
		    {
		        WindowCommonUI.Instance().TipsFailCenterAlert(transform, config.Config.Instance().GetTransateConfig("1020011").Description, false);
	            return;
	        }
	        FriendsModule.Instance().SearchFriendReq(inviteOthersTab.GetSearchInputValue());
		}
		
		private void ClearSearchListener()
		{
		    inviteOthersTab.ShowBtnSuggestionFriend(true);
			inviteOthersTab.ShowSuggestionFriendTips(true);
	        inviteOthersTab.ShowDividingSprite(true);
	        inviteOthersTab.ShowSearchedPanel(false);
	        inviteOthersTab.ShowNotFindFriend(false);
	        inviteOthersTab.ShowFriendsRewardsPanel(true);
			inviteOthersTab.ResetSearchInput();
			inviteOthersTab.SetSearchInputValue(string.Empty);
		}
		
		private void TipsOnlyTextCloseListener()
		{
		}

		/// <summary>
		/// Polls the search input every frame to enable or disable the search and clear buttons.
		/// Empty text also resets the tab's default view through ClearSearchListener.
		/// </summary>
		void LateUpdate()
		{
			string str = inputSearch.value;
			
	        if (str.Equals(string.Empty))
	        {
	            UIZillionaireCommon.SetBtnDisable(inviteOthersTab.btnSearchConfirm, false);
	            inviteOthersTab.ShowBtnCleanSearch(false);
	            inviteOthersTab.ShowNotFindFriend(false);
	            inviteOthersTab.ShowBtnSuggestionFriend(true);
				inviteOthersTab.ShowSuggestionFriendTips(true);
	            this.ClearSearchListener();
	        }
	        else if (str.Equals("\b") && this.inviteOthersTab.GetSearchInputValue().Length == 1)
	        {
	            UIZillionaireCommon.SetBtnDisable(inviteOthersTab.btnSearchConfirm, false);
	            inviteOthersTab.ShowBtnCleanSearch(false);
	        }
			else
			{
				UIZillionaireCommon.SetBtnEnable(inviteOthersTab.btnSearchConfirm, UIZillionaireCommon.BTNCOLOR.GREEN, false);
	            inviteOthersTab.ShowBtnCleanSearch(true);
			}
		}
			
	    private void OnInput(string text)
	    {
	    }
		
		private void SuggestionFriendsListener ()
		{
			this.TagListener("2");
		}
		
		private void HomeListener()
		{
			WindowCommonUI.Instance().HideTipsSuccessAlert();
			WindowManagerBeh.Instance().PushWindow(Window.MAIN);
		}
		
	    /// <summary>
	    /// Shows the received-invitations panel and adds rows for untracked invitations, then
	    /// zeroes the new-invitation counter.
	    /// </summary>
	    private void InviteMeLoad()
	    {
	        inviteOthersTab.ShowInviteFriendsPanel(false);
	        inviteOthersTab.ShowDividingSprite(false);
	        inviteOthersTab.ShowBtnSuggestionFriend(false);

			inviteMeTab.ShowOperateFriendsPanel(false);
	        inviteMeTab.ShowInviteMePanel(true);
	        mySuggestionTab.ShowMySuggestionPanel(false);

	        this.CreateInviteMsg();
	        DataModule.Instance().MyFriendDAO.NewFriendInvitationCount = 0;
	    }
	
	    /// <summary>
	    /// Reached by name from each invitation row's accept button; updates the empty tip before
	    /// sending the accept.
	    /// </summary>
	    private void AcceptInvitation(string id)
	    {
	        this.IsShowInviteTips();
	        this.RespondFriend(id, true);
	    }

		/// <summary>
		/// When ToggleShow is set, asks for confirmation first. The confirm button carries the id,
		/// the tip has "$" replaced by the sender's name, and OperateFriendListener sends the
		/// refusal. Otherwise the refusal is sent at once. The dictionary lookup needs id to still
		/// be tracked.
		/// </summary>
		private void RefuseInvitation(string id)
		{
			if(FriendsModule.Instance().ToggleShow)
			{
				inviteMeTab.ShowOperateFriendsPanel(true);
				inviteMeTab.SetBtnConfrimId(id);
				FriendsItemScript friendItem  = this.friendInvitationDict[id].GetComponent<FriendsItemScript>();
				string tips = config.Config.Instance().GetTransateConfig("1020007").Description.Replace("$", friendItem.friendName.text);
				inviteMeTab.SetOperateFriendTips(tips);
			}
			else
			{
				RespondFriend(id, false);
			}
		}
		
		private void OperateFriendListener(string id)
		{
			RespondFriend(id, false);
		}
		
		private void OperateFriendCloseListener()
		{
			inviteMeTab.ShowOperateFriendsPanel(false);
		}
		
	    /// <summary>
	    /// Opens a confirm alert whose buttons call CloseAllAlert and RefuseAll by name.
	    /// </summary>
	    private void RefuseAllListener()
	    {
			WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(transform, config.Config.Instance().GetTransateConfig("1020008").Description, gameObject, 
			    "CloseAllAlert", "RefuseAll", config.Config.Instance().GetTransateConfig("4010054").Description, string.Empty, false);
	    }

		/// <summary>
		/// The refuse request is sent only when invitations exist, but the success tip shows either
		/// way.
		/// </summary>
		private void RefuseAll()
		{
			if(DataModule.Instance().MyFriendDAO.FriendsInvitation.Count > 0)
			{
				FriendsModule.Instance().RefuseAll();
			}
			this.CloseAllAlert();
			WindowCommonUI.Instance().TipsSuccessAlert(transform, config.Config.Instance().GetTransateConfig("1020020").Description, false);
		}
		
		/// <summary>
		/// ToggleShow is the inverse of the toggle's value, so a checked toggle turns refusal
		/// confirmation off.
		/// </summary>
		private void ToggleClick(GameObject clickGO)
		{
			FriendsModule.Instance().ToggleShow = !clickGO.GetComponent<UIToggle>().value;
		}

		/// <summary>
		/// Reached by name from a suggestion row's close button. The indexer needs id to be present
		/// in the dictionary.
		/// </summary>
		private void CloseSuggestionFriendListener(string id)
		{
			Destroy(this.suggestionFriendDict[id]);
			this.suggestionFriendDict.Remove(id);
			this.mySuggestionTab.RepositionSuggestionGrid();
		}
		
		/// <summary>
		/// Handles invite clicks from suggestion rows and the search result. If the user is already
		/// a friend or already invited, it restyles any matching suggestion row (outofdate or Sent)
		/// and shows a tip. Otherwise it sends InviteFriendReq when FriendsModule allows, leaving
		/// isCanInviting false until InviteFriendRsp.
		/// </summary>
		private void InviteFriendListener(string id)
		{
			if (!isCanInviting)
			{
				return;
			}
			isCanInviting = false;

			if (DataModule.Instance().MyFriendDAO.GetFriend(id) != null)
			{
				WindowCommonUI.Instance().TipsSuccessAlert(transform, config.Config.Instance().GetTransateConfig("1020005").Description, false);
				if (this.suggestionFriendDict.ContainsKey(id))
				{
					FriendsItemScript friendItemScript = this.suggestionFriendDict[id].GetComponent<FriendsItemScript>();
					friendItemScript.SetBtnAccept(string.Empty, false);
					friendItemScript.SetBtnBg(spcial, "outofdate");
					friendItemScript.ShowCommonBg(false);
				}
				// The flag is reset whether or not a suggestion row exists.
				isCanInviting = true;
				return;
			}
	        if (FriendsModule.Instance().IsInviteFriend(id))
	        {
	            WindowCommonUI.Instance().TipsFailCenterAlert(transform, config.Config.Instance().GetTransateConfig("1020006").Description, false);
				if(this.suggestionFriendDict.ContainsKey(id))
				{
					FriendsItemScript friendItemScript = this.suggestionFriendDict[id].GetComponent<FriendsItemScript>();
					friendItemScript.SetBtnAccept(string.Empty, false);
					friendItemScript.SetBtnBg(spcial, "Sent");
					friendItemScript.ShowCommonBg(false);
				}
				isCanInviting = true;
				return;
			}

			if(FriendsModule.Instance().CanInviteFriend())
			{
				FriendsModule.Instance().InviteFriendReq(id);
			}
			else
			{
				WindowCommonUI.Instance().TipsFailCenterAlert(transform, config.Config.Instance().GetTransateConfig("1020010").Description, false);
				isCanInviting = true;
			}
		}
		
		/// <summary>
		/// Requests new suggestions only once the flush cooldown has reached zero or below;
		/// ChangeSuggestionRsp rebuilds the rows.
		/// </summary>
		private void ChangeSomeListener()
		{
	        if (DataModule.Instance().MyFriendDAO.GetFlushCD() <= 0)
	        {
	            FriendsModule.Instance().ChangeSuggestion();
	        }
		}
		
	    /// <summary>
	    /// If friendsRewardCount already holds the FriendRewardNum1 value, the lists count as
	    /// filled, so each list gets its seven entries once per instance. The lists are then passed
	    /// along with the current friend count.
	    /// </summary>
	    public void SetFriendReward()
	    {
			if (!this.friendsRewardCount.Contains(config.Config.Instance().GetConfigIntValue("FriendRewardNum1")))
			{
				friendsRewardCount.Add(config.Config.Instance().GetConfigIntValue("FriendRewardNum1"));
				friendsRewardCount.Add(config.Config.Instance().GetConfigIntValue("FriendRewardNum2"));
				friendsRewardCount.Add(config.Config.Instance().GetConfigIntValue("FriendRewardNum3"));
				friendsRewardCount.Add(config.Config.Instance().GetConfigIntValue("FriendRewardNum4"));
				friendsRewardCount.Add(config.Config.Instance().GetConfigIntValue("FriendRewardNum5"));
				friendsRewardCount.Add(config.Config.Instance().GetConfigIntValue("FriendRewardNum6"));
				friendsRewardCount.Add(config.Config.Instance().GetConfigIntValue("FriendRewardNum7"));
				
				friendsRewardString.Add(config.Config.Instance().GetConfigStringValue("FriendReward1Name"));
				friendsRewardString.Add(config.Config.Instance().GetConfigStringValue("FriendReward2Name"));
				friendsRewardString.Add(config.Config.Instance().GetConfigStringValue("FriendReward3Name"));
				friendsRewardString.Add(config.Config.Instance().GetConfigStringValue("FriendReward4Name"));
				friendsRewardString.Add(config.Config.Instance().GetConfigStringValue("FriendReward5Name"));
				friendsRewardString.Add(config.Config.Instance().GetConfigStringValue("FriendReward6Name"));
				friendsRewardString.Add(config.Config.Instance().GetConfigStringValue("FriendReward7Name"));

				friendsNumReward.Add("Invite_Icon_10");
				friendsNumReward.Add("Invite_Icon_30");
				friendsNumReward.Add("Invite_Icon_50");
				friendsNumReward.Add("Invite_Icon_70");
				friendsNumReward.Add("Invite_Icon_80");
				friendsNumReward.Add("Invite_Icon_90");
				friendsNumReward.Add("Invite_Icon_100");
			}

			inviteOthersTab.SetFriendReward(DataModule.Instance().MyFriendDAO.FriendsInfo.Count, friendsRewardCount, friendsRewardString, friendsNumReward);
	    }
		
	    /// <summary>
	    /// A null result or an existing friend shows a tip and leaves the view as it was. Otherwise
	    /// the search panel replaces the default view, its accept button calls InviteFriendListener
	    /// with the user id, and negative cups are clamped to 0 on the DTO.
	    /// </summary>
	    public void SearchRsp(UserInfoDTO searchedFriend)
	    {
	        if (searchedFriend == null)
	        {
	            WindowCommonUI.Instance().TipsFailCenterAlert(transform, config.Config.Instance().GetTransateConfig("1020015").Description, false);
	            return;
	        }

	        if (DataModule.Instance().MyFriendDAO.GetFriend(searchedFriend.UserId) != null)
	        {
				WindowCommonUI.Instance().TipsFailCenterAlert(transform, config.Config.Instance().GetTransateConfig("1020005").Description, false);
	            return;
	        }

	        inviteOthersTab.ShowSuggestionFriendTips(false);
			inviteOthersTab.ShowDividingSprite(false);
	        inviteOthersTab.ShowBtnSuggestionFriend(false);
	        inviteOthersTab.ShowFriendsRewardsPanel(false);
	        inviteOthersTab.ShowNotFindFriend(false);
	        inviteOthersTab.ShowSearchedPanel(true);
	        inviteOthersTab.SetBtnAcceptMessage(gameObject, "InviteFriendListener", searchedFriend.UserId);

	        if (searchedFriend.Cup < 0)
            {
	            searchedFriend.Cup = 0;
	        }
			inviteOthersTab.SetSearchResult(searchedFriend.NickName, searchedFriend.Cup.ToString(), config.Config.Instance().GetBaseHeroConfig(searchedFriend.UserHeroConfig).Icon);
			inviteOthersTab.SetVSprite(searchedFriend.IsVip);
	        // Resets the panel to the uninvited style first, then marks it sent if a request to
	        // this user is pending, so the reused panel keeps nothing from a previous result.
	        SetInvitedFriend(inviteOthersTab.searchedPanel, false);
	        if (DataModule.Instance().MyFriendDAO.RequiringFriends.Contains(searchedFriend.UserId))
	        {
	            SetInvitedFriend(inviteOthersTab.searchedPanel, true);
	        }
	    }
		
	    /// <summary>
	    /// Adds a row for each invitation not yet tracked, so repeated calls create no duplicates,
	    /// then updates the empty-list tip.
	    /// </summary>
	    public void CreateInviteMsg()
	    {
	        List<InvitationDTO> invitations = DataModule.Instance().MyFriendDAO.FriendsInvitation;
	        foreach (InvitationDTO invitation in invitations)
	        {
	            if (!this.friendInvitationDict.ContainsKey(invitation.Id))
	            {
	                this.friendInvitationDict.Add(invitation.Id, CreateFriendItem(invitation));
	            }
	        }
	        this.IsShowInviteTips();
	    }
		
	    /// <summary>
	    /// Names the row after the invitation time and wires its accept and close buttons by method
	    /// name with the invitation id. The age shown is the current time minus the invitation
	    /// time, and negative cups are clamped to 0 on the DTO.
	    /// </summary>
	    private GameObject CreateFriendItem(InvitationDTO invitation)
	    {
	        GameObject friendItemGo = UICommon.CreatePrefabOri(inviteMeTab.inviteMeGrid.transform, this.inviteMeFriendItem, invitation.Time.ToString());
	        FriendsItemScript friendItem = friendItemGo.GetComponent<FriendsItemScript>();
	        friendItem.SetBtnAcceptMessage(gameObject, "AcceptInvitation", invitation.Id);
	        friendItem.SetBtnCloseMessage(gameObject, "RefuseInvitation", invitation.Id);

	        if (invitation.From.Cup < 0)
	        {
	            invitation.From.Cup = 0;
	        }
	        friendItem.SetFriendInfo(invitation.From.NickName, invitation.From.Cup.ToString(),
	            UIZillionaireCommon.GetFormatTime(Utility.GetCurSystemTime() - invitation.Time));
			friendItem.SetHeadSprite(config.Config.Instance().GetBaseHeroConfig(invitation.From.UserHeroConfig).Icon);
			
	        return friendItemGo;
	    }
		
	    /// <summary>
	    /// Saves the toggle setting when confirmation is off. Then it blocks the request when the
	    /// friend count equals MaxFriendSize, and this check applies to refusals too.
	    /// </summary>
	    private void RespondFriend(string id, bool accept)
	    {
	       if(!FriendsModule.Instance().ToggleShow)
		   {
				FriendsModule.Instance().SaveFriendsToggleData();
		   }

		   if(DataModule.Instance().MyFriendDAO.FriendsInfo.Count == config.Config.Instance().GetConfigIntValue("MaxFriendSize"))
		   {
				WindowCommonUI.Instance().TipsFailCenterAlert(transform, config.Config.Instance().GetTransateConfig("1020011").Description, false);
	            return;
		   }
	        FriendsModule.Instance().RespondFriendReq(id, accept);
	    }
		
	    /// <summary>
	    /// Handles the server answer. OK marks the row accepted or refused. OUT_OF_DATE marks it
	    /// BeFriend when accepting and outofdate when refusing. FRIEND_IS_FULL shows a tip. Every
	    /// code, including unlisted ones, ends by refreshing the badge.
	    /// </summary>
	    public void InvitationRsp(ResponseCode responseCode, bool accept, string operateId)
	    {
			inviteMeTab.ShowOperateFriendsPanel(false);
			
	        switch (responseCode)
	        {
	            case ResponseCode.OK:
					this.OperateAcceptFriend(operateId, accept);
	                break;
	            case ResponseCode.OUT_OF_DATE:
	                if (accept)
	                {
	                    this.AlreadyFriend(operateId);
	                }
	                else
	                {
	                    this.OutOfDateFriend(operateId);
	                }
	                break;
	            case ResponseCode.FRIEND_IS_FULL:
	                this.FullFriends();
	                break;
	        }
	        this.SetInvitationCount();
	    }
		
		/// <summary>
		/// Ignores ids that are no longer tracked, so a repeated answer or a RefuseAllRsp id
		/// without a row does nothing. The row stays visible with its final label but leaves the
		/// dictionary.
		/// </summary>
		private void OperateAcceptFriend(string id, bool accept)
		{
			if (this.friendInvitationDict.ContainsKey(id))
			{
				FriendsItemScript friendItemScript = this.friendInvitationDict[id].GetComponent<FriendsItemScript>();
				friendItemScript.SetBtnAcceptLabel(string.Empty);
				if (accept)
				{
	                string acceptTips = config.Config.Instance().GetTransateConfig("1020009").Description.Replace(
	                    "$", DataModule.Instance().MyFriendDAO.GetInvitationName(id));
	                WindowCommonUI.Instance().TipsSuccessAlert(transform, acceptTips, false);
 				    friendItemScript.SetOperateAcceptBtn("accepted", false);
					this.friendInvitationDict.Remove(id);
				}
				else
				{
					WindowCommonUI.Instance().TipsSuccessAlert(transform, config.Config.Instance().GetTransateConfig("1020020").Description, false);
					friendItemScript.SetOperateAcceptBtn("refused", false);
					this.friendInvitationDict.Remove(id);
				}
			}
		}
		
		/// <summary>
		/// Needs id to still be tracked, since the dictionary indexer throws otherwise; the same
		/// holds for AlreadyFriend.
		/// </summary>
		private void OutOfDateFriend(string id)
		{
			FriendsItemScript friendItem = this.friendInvitationDict[id].GetComponent<FriendsItemScript>();
	        friendItem.ShowCloseBtn(false);
	        friendItem.SetBtnAccept(string.Empty, false);
	        friendItem.SetBtnBg(spcial, "outofdate");
	        this.friendInvitationDict.Remove(id);
		}
		
		private void AlreadyFriend(string id)
		{
	        FriendsItemScript friendItem = this.friendInvitationDict[id].GetComponent<FriendsItemScript>();
	        friendItem.ShowCloseBtn(false);
	        friendItem.SetBtnAccept(string.Empty, false);
	        friendItem.SetBtnBg(spcial, "BeFriend");
	        this.friendInvitationDict.Remove(id);
		}
		
	    /// <summary>
	    /// Marks each id in FriendsModule's undisposed list as refused, through the same path as a
	    /// single refusal.
	    /// </summary>
	    public void RefuseAllRsp()
	    {
	        foreach (string id in FriendsModule.Instance().UndisposedInvitationFriends)
	        {
				OperateAcceptFriend(id, false);
	        }
	        SetInvitationCount();
	    }

		private void FullFriends()
		{
            WindowCommonUI.Instance().TipsFailCenterAlert(transform, "对方珍稀灵兽槽已满，请检查才是", false);
		}

	    /// <summary>
	    /// Shows the empty-list tip only when the invitation grid has no children.
	    /// </summary>
	    private void IsShowInviteTips()
	    {
	        if (this.inviteMeTab.GetInviteMeGridChildren() > 0)
	        {
	            this.inviteMeTab.ShowInviteTips(false, string.Empty);
	        }
	        else
	        {
	            this.inviteMeTab.ShowInviteTips(true, config.Config.Instance().GetTransateConfig("1020001").Description);
	        }
	    }
		
	    /// <summary>
	    /// Shows the suggestions, then starts SuggestionCD at once and every second after to update
	    /// the cooldown label and the change button.
	    /// </summary>
	    private void SuggestionFriendsLoad()
	    {
			inviteOthersTab.ShowInviteFriendsPanel(false);
	        inviteOthersTab.ShowDividingSprite(false);
	        inviteOthersTab.ShowBtnSuggestionFriend(false);

	        inviteMeTab.ShowInviteMePanel(false);
	        mySuggestionTab.ShowMySuggestionPanel(true);

	        this.CreateSuggestionFriends();
	        mySuggestionTab.ReSetSuggestionPanel();
	        this.InvokeRepeating("SuggestionCD", 0, 1f);
	    }
		
	    /// <summary>
	    /// Skips users already shown or already friends, so a rebuild after DestroySuggestion
	    /// recreates only non-friends.
	    /// </summary>
	    private void CreateSuggestionFriends()
	    {
	        List<UserInfoDTO> suggestions = DataModule.Instance().MyFriendDAO.SuggestionFriendsInfo;
	        if (suggestions.Count > 0)
	        {
	            foreach (var suggestion in suggestions)
	            {
	                if (!this.suggestionFriendDict.ContainsKey(suggestion.UserId) && DataModule.Instance().MyFriendDAO.GetFriend(suggestion.UserId) == null)
	                {
	                    this.suggestionFriendDict.Add(suggestion.UserId, CreateSuggestionFriend(suggestion));
	                }
	            }
	        }
	    }

	    /// <summary>
	    /// Wires the close and invite buttons by method name with the user id, and shows negative
	    /// cups as 0. It uses the sent style when a request to this user is pending.
	    /// </summary>
	    private GameObject CreateSuggestionFriend(UserInfoDTO suggestion)
	    {
	        GameObject friendItemGo = UICommon.CreatePrefabOri(mySuggestionTab.suggestionFriendsGrid.transform, this.suggestionFriendItem,  "suggestionItem");
	        FriendsItemScript friendItemScript = friendItemGo.GetComponent<FriendsItemScript>();
			friendItemScript.SetBtnCloseMessage(gameObject, "CloseSuggestionFriendListener", suggestion.UserId);
	        friendItemScript.SetBtnAcceptMessage(gameObject, "InviteFriendListener", suggestion.UserId);

	        friendItemScript.SetRewardLabel((suggestion.Cup > 0 ? suggestion.Cup : 0).ToString());
	        friendItemScript.SetSearchedName(suggestion.NickName);
			friendItemScript.SetHeadSprite(config.Config.Instance().GetBaseHeroConfig(suggestion.UserHeroConfig).Icon);
			friendItemScript.SetVSprite(suggestion.IsVip);
			
	        if (DataModule.Instance().MyFriendDAO.RequiringFriends.Contains(suggestion.UserId))
	        {
	            SetInvitedFriend(friendItemGo, true);
	        }
	        return friendItemGo;
	    }
		
	    /// <summary>
	    /// Marks the matching suggestion row, if any, and the search panel as sent, then allows the
	    /// next invite.
	    /// </summary>
	    public void InviteFriendRsp(string id)
	    {
	        if (this.suggestionFriendDict.ContainsKey(id))
	        {
	            SetInvitedFriend(this.suggestionFriendDict[id], true);
	        }
	        SetInvitedFriend(inviteOthersTab.searchedPanel, true);

	        WindowCommonUI.Instance().TipsSuccessAlert(transform, config.Config.Instance().GetTransateConfig("1020006").Description, false);
			isCanInviting = true;
	    }
		
	    /// <summary>
	    /// While GetFlushCD is above zero, shows it formatted in minutes and disables the change
	    /// button. At zero or below, it hides the label and enables the button in yellow.
	    /// </summary>
	    private void SuggestionCD()
	    {
	        long diffTime = DataModule.Instance().MyFriendDAO.GetFlushCD();
	        if (diffTime > 0)
	        {
				mySuggestionTab.SetSuggestionCDLabel(true, UICommon.GetCdTime(diffTime, FormatTimeType.Minute));
	            UIZillionaireCommon.SetBtnDisable(mySuggestionTab.btnChangeAll, false);
	        }
	        else
	        {
	            mySuggestionTab.SetSuggestionCDLabel(false, string.Empty);
	            UIZillionaireCommon.SetBtnEnable(mySuggestionTab.btnChangeAll, UIZillionaireCommon.BTNCOLOR.YELLOW, false);
	        }
	    }
		
	    /// <summary>
	    /// Clears every suggestion row before rebuilding, so new suggestions replace the old set.
	    /// The empty-list alert appears only while the suggestion tab is open.
	    /// </summary>
	    public void ChangeSuggestionRsp()
	    {
	        this.DestroySuggestion();
			CreateSuggestionFriends();
	        this.SuggestionCD();

			if(DataModule.Instance().MyFriendDAO.SuggestionFriendsInfo.Count == 0 && this.friendTagStatus == UIFriendsScript.FriendTagStatus.SuggestionFriend)
			{
				WindowCommonUI.Instance().TipsTextNoTitleCloseBtnAlert(transform, config.Config.Instance().GetTransateConfig("1020012").Description, gameObject, 
				    "TipsTextNoTitleClose", "TipsTextNoTitleClose", config.Config.Instance().GetTransateConfig("2020040").Description, string.Empty, false);
			}
	    }
		
	    /// <summary>
	    /// Destroys every suggestion row and forgets all their ids.
	    /// </summary>
	    private void DestroySuggestion()
	    {
	        foreach (string id in this.suggestionFriendDict.Keys)
	        {
	            Destroy(this.suggestionFriendDict[id]);
	        }
	        this.suggestionFriendDict.Clear();
	    }
	}
}
