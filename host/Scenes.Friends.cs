// The scene table's friends window of the main scene: the three tabs (invite others with the search by id,
// invitations to me, suggestions), their buttons and the row prefabs the window copies into its grids.
using System.Collections.Generic;
using UnityEngine;
using zillionaire.module.friends;

namespace Host
{
	public static partial class Scenes
	{
		static partial void FriendWindowParts(GameObject friend)
		{
			FriendParts.Window(friend.GetComponent<UIFriendsScript>());
			WindowManagerBeh windows = friend.transform.parent.GetComponent<WindowManagerBeh>();
			foreach (GameObject room in new[] { windows.QuickRoom, windows.QuickTeamRoom, windows.CreateRoom, windows.CreateTeamRoom })
				FriendParts.RoomAddFriend(room.GetComponent<UIRoomScene>());
		}

		static class FriendParts
		{
			internal static void Window(UIFriendsScript friends)
			{
				GameObject f = friends.gameObject;
				friends.Top = Child(f, "Top");
				friends.Bottom = Child(f, "Bottom");
				friends.Effect = Child(f, "Effect");
				Button(f, "HomeButton", f, "HomeListener");

				FriendsTagScript tag = Add<FriendsTagScript>(f, "TagPanel");
				tag.myIdLabel = Add<UILabel>(tag.gameObject, "MyId");
				tag.inviteMeCount = Child(tag.gameObject, "InviteMeCount");
				tag.inviteMeCount.AddComponent<TweenAlpha>().enabled = false;
				tag.inviteMeCountLabel = Add<UILabel>(tag.inviteMeCount, "Count");
				friends.tagPanel = tag;
				// The tabs: each sends its index to TagListener; the window lights the chosen one's Background.
				friends.tags = new[] { Tab(tag.gameObject, "InviteFriendTag", f, "0"), Tab(tag.gameObject, "InviteMeTag", f, "1"), Tab(tag.gameObject, "SuggestionTag", f, "2") };

				friends.inviteOthersTab = InviteOthers(f, friends);
				friends.inviteMeTab = InviteMe(f);
				friends.mySuggestionTab = Suggestions(f);

				// The row prefabs: assets outside the scene (under an inactive holder), copied active into the grids.
				GameObject prefabs = Child(f, "Prefabs", false);
				friends.inviteMeFriendItem = Row(prefabs, "InviteMeItem", "AcceptButton", "RefuseButton").gameObject;
				friends.suggestionFriendItem = Row(prefabs, "SuggestionItem", "InviteButton", "CloseButton").gameObject;
			}

			// A room window's add-friend panel (a seat's add-friend button shows it): the question and its buttons.
			internal static void RoomAddFriend(UIRoomScene room)
			{
				if (room.addFriendPanel != null) return;
				RoomAddFriendScript panel = Add<RoomAddFriendScript>(room.gameObject, "AddFriendPanel", false);
				GameObject p = panel.gameObject;
				panel.infoLabel = Add<UILabel>(p, "AddFriendInfo");
				Button(p, "AddFriendOKButton", p, "AddFriendClick");
				Button(p, "AddFriendCloseButton", p, "OnCloseClick");
				room.addFriendPanel = panel;
			}

			// The invite tab: the search by id with its result, the friend count and the rewards for it.
			static FriendsInviteScript InviteOthers(GameObject f, UIFriendsScript friends)
			{
				FriendsInviteScript tab = Add<FriendsInviteScript>(f, "InviteOthersTab");
				GameObject panel = Child(tab.gameObject, "InviteFriendsPanel");
				tab.inviteFriendsPanel = panel;
				// One input: the window reads its value, the tab the text of its Label.
				UIInput input = Add<UIInput>(panel, "SearchInput");
				Add<UILabel>(input.gameObject, "Label");
				tab.searchInput = input;
				friends.inputSearch = input;
				tab.btnSearchConfirm = Button(panel, "SearchButton", f, "SearchFriend");
				Sprite(tab.btnSearchConfirm, "Background", "greenBtn");
				tab.btnCleanSearch = Button(panel, "CleanSearchButton", f, "ClearSearchListener");
				tab.noFindFriendLabel = Add<UILabel>(panel, "NotFound", false).gameObject;
				tab.dividingSprite = Sprite(panel, "Dividing", "Dividing").gameObject;
				tab.btnSuggestFriends = Button(panel, "SuggestFriendsButton", f, "SuggestionFriendsListener");
				tab.suggestionFriendTips1 = Add<UILabel>(panel, "SuggestionTips1");
				tab.suggestionFriendTips2 = Add<UILabel>(panel, "SuggestionTips2");
				tab.ownFriendsLable = Add<UILabel>(panel, "OwnFriends");

				FriendsItemScript searched = Row(panel, "SearchedPanel", "InviteButton", null);
				searched.gameObject.SetActive(false);
				tab.searchedPanel = searched.gameObject;
				tab.btnAccept = searched.btnAccept;
				tab.heapSprite = searched.headSprite;
				tab.resultFriendName = searched.friendName;
				tab.resultReward = searched.rewardLabel;
				tab.vSprite = searched.vSprite;

				tab.friendsRewardPanel = Child(panel, "FriendsRewardPanel");
				tab.friendsRewardGrid = Child(tab.friendsRewardPanel, "RewardGrid");
				tab.rewardsItemNames = new List<UILabel>();
				tab.rewardsItemCount = new List<UILabel>();
				tab.rewardsItemSprites = new List<GameObject>();
				tab.rewardNumSprite = new List<UISprite>();
				for (int i = 0; i < 5; i++)
				{
					GameObject reward = Child(tab.friendsRewardGrid, "Reward" + i);
					tab.rewardsItemNames.Add(Add<UILabel>(reward, "Name"));
					tab.rewardsItemCount.Add(Add<UILabel>(reward, "Count"));
					tab.rewardsItemSprites.Add(Child(reward, "Reached"));
					tab.rewardNumSprite.Add(Sprite(reward, "Num", ""));
				}
				return tab;
			}

			// The invitations to me: their rows, refuse all, and the refusal's confirmation.
			static FriendsInviteMeScript InviteMe(GameObject f)
			{
				FriendsInviteMeScript tab = Add<FriendsInviteMeScript>(f, "InviteMeTab");
				GameObject panel = Child(tab.gameObject, "InviteMePanel");
				tab.inviteMePanel = panel;
				tab.inviteMeGrid = Add<UIGrid>(panel, "InviteMeGrid").gameObject;
				tab.btnRefuseAll = Button(panel, "RefuseAllButton", f, "RefuseAllListener");
				tab.inviteTips = Add<UILabel>(panel, "InviteTips");
				GameObject operate = Child(tab.gameObject, "OperateFriendsPanel", false);
				tab.operateFriendsPanel = operate;
				tab.operateFriendTipsLabel = Add<UILabel>(operate, "OperateTips");
				tab.btnConfirmOperation = IdButton(operate, "ConfirmRefuseButton", f, "OperateFriendListener");
				Button(operate, "CancelRefuseButton", f, "OperateFriendCloseListener");
				return tab;
			}

			// The suggestions: their rows in a scrolled grid, the change button and its cooldown.
			static FriendsSuggestionScript Suggestions(GameObject f)
			{
				FriendsSuggestionScript tab = Add<FriendsSuggestionScript>(f, "SuggestionTab");
				GameObject panel = Child(tab.gameObject, "MySuggestionPanel");
				tab.mySuggestionPanel = panel;
				tab.suggestionDragPanel = Add<UIDraggablePanel>(panel, "SuggestionDragPanel");
				tab.suggestionDragPanel.gameObject.AddComponent<UIPanel>();
				tab.suggestionFriendsGrid = Add<UIGrid>(tab.suggestionDragPanel.gameObject, "SuggestionGrid").gameObject;
				tab.btnChangeAll = Button(panel, "ChangeAllButton", f, "ChangeSomeListener");
				Sprite(tab.btnChangeAll, "Background", "yellowBtn");
				tab.suggestionCDLabel = Add<UILabel>(panel, "SuggestionCD");
				return tab;
			}

			// A player row: head, name, cups, time, the VIP mark and the accept (or invite) button with its
			// label and backgrounds; the close button when the row has one.
			static FriendsItemScript Row(GameObject parent, string name, string accept, string close)
			{
				FriendsItemScript row = Add<FriendsItemScript>(parent, name);
				GameObject r = row.gameObject;
				row.headSprite = Sprite(r, "Head", "");
				row.friendName = Add<UILabel>(r, "Name");
				row.rewardLabel = Add<UILabel>(r, "Cup");
				row.timeLabel = Add<UILabel>(r, "Time");
				row.vSprite = Sprite(r, "Vip", "V");
				row.vSprite.gameObject.SetActive(false);
				row.btnAccept = IdButton(r, accept, parent, null).gameObject;
				row.acceptLabel = Add<UILabel>(row.btnAccept, "Label");
				row.btnText = row.acceptLabel;
				row.acceptBackground = Sprite(row.btnAccept, "Background", "greenBtn");
				row.acceptCommomBg = Sprite(row.btnAccept, "CommonBg", "greenBtn").gameObject;
				row.acceptCommomBg.SetActive(false);
				row.btnAtlas = row.gameObject.AddComponent<UIAtlas>();
				row.btnClose = close != null ? IdButton(r, close, parent, null).gameObject : Child(r, "NoClose", false);
				return row;
			}

			// A sprite as the art draws it, with its sprite name (the code renames button sprites by theirs).
			static UISprite Sprite(GameObject parent, string name, string spriteName)
			{
				UISprite sprite = Add<UISprite>(parent, name);
				sprite.spriteName = spriteName;
				return sprite;
			}

			static GameObject Tab(GameObject parent, string name, GameObject receiver, string id)
			{
				ButtonIdScript tab = IdButton(parent, name, receiver, "TagListener");
				tab.id = id;
				tab.gameObject.AddComponent<TweenScale>().enabled = false;
				tab.gameObject.AddComponent<ButtonPressScript>();
				Sprite(tab.gameObject, "Background", "");
				return tab.gameObject;
			}
		}
	}
}
