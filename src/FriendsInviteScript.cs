/*
 * View for the invite-friends panel. Its setters push text, sprites and visibility into serialized
 * NGUI widgets, the search box can be read and written, and the accept button can be rebound to a
 * receiver, function name and id. SetFriendReward holds the only real logic: it picks which reward
 * tiers to show from the invited-friend count and lights only the highest tier reached.
 */
using UnityEngine;
using System.Collections.Generic;

public class FriendsInviteScript : MonoBehaviour {
	public UIInput searchInput;
	public UILabel ownFriendsLable;

	public GameObject inviteFriendsPanel;
	public GameObject friendsRewardPanel;
	public GameObject searchedPanel;
	public GameObject friendsRewardGrid;
	public GameObject noFindFriendLabel;
    public GameObject dividingSprite;

	public GameObject btnCleanSearch;
    public GameObject btnSearchConfirm;
    public GameObject btnSuggestFriends;
    public GameObject btnAccept;

    public UISprite heapSprite;
    public UILabel resultFriendName;
    public UILabel resultReward;

    public UILabel suggestionFriendTips1;
    public UILabel suggestionFriendTips2;

	public List<UILabel> rewardsItemNames; //邀请好友奖励文本
    public List<UILabel> rewardsItemCount; //奖励数量文本
    public List<GameObject> rewardsItemSprites; //奖励图片
    public List<UISprite> rewardNumSprite;//奖励图片下文字的位图
    public UISprite vSprite;

    /// <summary>
    /// 设置程序推荐好友提示文本
    /// </summary>
    /// <param name="tip1">推荐好友文本1</param>
    /// <param name="tip2">推荐好友文本2</param>
    public void SetSuggetionFriendTips(string tip1, string tip2) {
        suggestionFriendTips1.text = tip1;
        suggestionFriendTips2.text = tip2;
    }

    /// <summary>
    /// 设置是否显示程序推荐好友的提示语句
    /// </summary>
    /// <param name="isShow">程序推荐好友的提示语句</param>
	public void ShowSuggestionFriendTips(bool isShow) {
		suggestionFriendTips1.gameObject.SetActive(isShow);
		suggestionFriendTips2.gameObject.SetActive(isShow);
	}

    /// <summary>
    /// 设置是否显示VSprite
    /// </summary>
    /// <param name="isShow">是否显示VSprite</param>
    public void SetVSprite(bool isShow)
    {
        if (isShow)
        {
            // The V sprite is placed after the name label's current text, so SetSearchResult
            // should run first. Positioning is skipped when the sprite is being hidden.
            vSprite.transform.localPosition = zillionaire.uicommon.UICommon.CalculateSpritePosAfterLabel(zillionaire.uicommon.AlignmentType.Middle, resultFriendName, vSprite);
        }
        
        vSprite.gameObject.SetActive(isShow);
    }

    /// <summary>
    /// 设置搜索结果
    /// </summary>
    /// <param name="friendName">玩家名称</param>
    /// <param name="friendReward">玩家天梯赛分数</param>
    /// <param name="headName"> 玩家头像</param>
	public void SetSearchResult(string friendName, string friendReward, string headName) {
        heapSprite.spriteName = headName;
        resultFriendName.text = friendName;
        resultReward.text = friendReward;
	}

    /// <summary>
    /// 设置接受按钮绑定的点击事件
    /// </summary>
    /// <param name="receiver">实现函数所在的脚本挂载对象</param>
    /// <param name="fName">绑定的函数名</param>
    /// <param name="btnId">Id</param>
    public void SetBtnAcceptMessage(GameObject receiver, string fName, string btnId)
    {
        // Overwrites the ButtonIdScript's receiver, function name and id, replacing any earlier
        // binding on the accept button.
        ButtonIdScript btnBeh = btnAccept.GetComponent<ButtonIdScript>();
        btnBeh.messageReceiver = receiver;
        btnBeh.funcName = fName;
        btnBeh.id = btnId;
    }

	/// <summary>
	/// 获取搜索框里面的值
	/// </summary>
	/// <returns>输入框的值</returns>
	public string GetSearchInputValue() {
		// Reads the text shown by the input's child named "Label" rather than searchInput.value.
		// Find returns null if that child is missing.
		return searchInput.transform.Find("Label").GetComponent<UILabel> ().text;
	}

    /// <summary>
    /// 获取btnSearchConfirm对象
    /// </summary>
    /// <returns>btnSearchConfirm 对象</returns>
    public GameObject GetBtnSearchConfirm() {
        return btnSearchConfirm;
    }

	/// <summary>
	/// 设置搜索框内的文字
	/// </summary>
	/// <param name="inputValue">文字</param>
	public void SetSearchInputValue(string inputValue) {
		// Writes through UIInput.value, whereas GetSearchInputValue reads the text of the child
		// label.
		searchInput.value = inputValue;
	}

    /// <summary>
    /// 还原邀请好友的显示状态
    /// </summary>
    public void ResetSearchInput() {
        // Restores the search controls: the confirm button is passed to SetBtnDisable with false,
        // and the clear button is hidden.
        zillionaire.uicommon.UIZillionaireCommon.SetBtnDisable(btnSearchConfirm, false);
        btnCleanSearch.SetActive(false);
    }

	/// <summary>
	/// 设置已邀请好友所能获得的奖励。
	/// </summary>
    /// <param name="myFriendsCount">自己已邀请好友数量</param>
    /// <param name="rewardCount">奖励条件</param>
    /// <param name="rewardString">宝箱名称</param>
    /// <param name="rewardNum">宝箱品阶图片</param>
    public void SetFriendReward(int myFriendsCount, List<int> rewardCount, List<string> rewardString, List<string> rewardNum)
    {
        // Chooses the tier window. A count below rewardCount[4] starts at entry 0, otherwise at
        // entry 2; with rewardCount[4] = 10, a count of 6 gives index 0 and a count of 12 gives
        // index 2. Every list must therefore hold at least index + rewardsItemNames.Count entries,
        // and rewardCount at least 5.
        int index = (myFriendsCount < rewardCount[4]) ? 0 : 2;
		for (int i = 0; i < rewardsItemNames.Count; i++) {
			rewardsItemNames[i].text = zillionaire.uicommon.UIZillionaireCommon.GetConfigContent(rewardString[index +i]);
			rewardsItemCount[i].text = rewardCount[index +i].ToString();
            rewardNumSprite[i].spriteName = rewardNum[index +i];
            zillionaire.uicommon.UIZillionaireCommon.SetSpriteTrueSize(rewardNumSprite[i]);
			// A tier counts as owned once the friend count reaches its threshold.
			bool isOwen = myFriendsCount >= rewardCount[index +i];
			rewardsItemSprites[i].SetActive(isOwen);
			// Owning tier i hides the sprite of tier i-1, so along ascending thresholds only the
			// highest owned tier stays lit. For example, a count of 6 against thresholds 1, 3 and
			// 8 leaves only the sprite at position 1 active.
			if (i > 0 && isOwen) { 
				rewardsItemSprites[i - 1].SetActive(false);
			}
		}
	}

    /// <summary>
    /// SuggestionPanel是否显示
    /// </summary>
    /// <param name="isShow">SuggestionPanel是否显示</param>
	public void ShowBtnSuggestionFriend(bool isShow) {
		btnSuggestFriends.SetActive(isShow);
	}

    /// <summary>
    /// 设置玩家已邀请的玩家数量
    /// </summary>
    /// <param name="ownText">文本</param>
	public void SetOwnFriendsLable(string ownText) {
		ownFriendsLable.text = ownText;
	}

    /// <summary>
    /// 设置邀请界面是否显示
    /// </summary>
    /// <param name="isShow">是否显示邀请界面</param>
	public void ShowInviteFriendsPanel(bool isShow) {
		inviteFriendsPanel.SetActive(isShow);
	}

    /// <summary>
    /// 设置是否显示btnCleanSearch
    /// </summary>
    /// <param name="isShow">是否显示btnCleanSearch</param>
    public void ShowBtnCleanSearch(bool isShow) {
        btnCleanSearch.SetActive(isShow);
    }

    /// <summary>
    /// 设置奖励面板是否显示
    /// </summary>
    /// <param name="isShow">是否显示奖励面板</param>
    public void ShowFriendsRewardsPanel(bool isShow) {
        friendsRewardPanel.SetActive(isShow);
    }

	/// <summary>
	/// 设置noFindFriendLabel的显示状态
	/// </summary>
	/// <param name="isShow">显示状态</param>
	public void ShowNotFindFriend(bool isShow) {
		noFindFriendLabel.SetActive(isShow);
	}

	/// <summary>
	/// 显示搜索区域
	/// </summary>
	/// <param name="isShow">Is show.</param>
	public void ShowSearchedPanel(bool isShow) {
		searchedPanel.SetActive(isShow);
	}

    public void ShowBtnSearchConfirm(bool isShow)
    {

        btnSearchConfirm.SetActive(isShow);
    }

    public void ShowDividingSprite(bool isShow)
    {
        dividingSprite.SetActive(isShow);
    }
}
