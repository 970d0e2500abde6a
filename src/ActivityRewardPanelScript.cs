/*
 * Drives a row of reward slots, each slot grouping the objects of one box in an ActivityReward.
 * Every method takes a slot index into activityRewardList and changes only that slot, except
 * SetAllDrawTreasureFalse, which hides the card and drawn sprite in every slot. A draw result is
 * shown by first filling a slot's card or drawn sprite and then making it visible. Making it
 * visible also starts a scale tween on that object.
 */
using UnityEngine;
using System.Collections.Generic;
using zillionaire.uicommon;

/// <summary>
/// Serializable so a list of these can be filled in the Unity Inspector; it only holds references
/// and has no behaviour.
/// </summary>
[System.Serializable]
public class ActivityReward
{

	/// <summary>
	/// 宝箱描述语
	/// </summary>
	public GameObject boxDescribe;

	/// <summary>
	/// 宝箱描述语标签
	/// </summary>
	public UILabel boxDescribeLabel;

	/// <summary>
	/// 光晕
	/// </summary>
	public GameObject haloSprite;

	/// <summary>
	/// 开启按钮
	/// </summary>
	public GameObject openBoxButton;

	/// <summary>
	/// 玩家背景
	/// </summary>
	public PlayerCardHalfScript playerCardHalf;

	/// <summary>
	/// 内容背景
	/// </summary>
	public UISprite drawSprite;

	/// <summary>
	/// 内容描述
	/// </summary>
	public UILabel drawCount;

	/// <summary>
	/// 充值箱子
	/// </summary>
	public UISprite itemBox;
}

public class ActivityRewardPanelScript : MonoBehaviour {
	
	/// <summary>
	/// One entry per slot. Every idx passed below must lie in 0..Count-1, or the list indexer
	/// throws ArgumentOutOfRangeException.
	/// </summary>
	public List<ActivityReward> activityRewardList;

	/// <summary>
	/// 设置所有抽奖的false
	/// </summary>
	public void SetAllDrawTreasureFalse()
	{
		// Only the card and drawn sprite are hidden; the box description, halo, open button and
		// box sprite keep their state.
		for(int i = 0; i < activityRewardList.Count; ++i)
		{
			activityRewardList[i].playerCardHalf.gameObject.SetActive(false);
			activityRewardList[i].drawSprite.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// 设置宝箱描述
	/// </summary>
	public void SetBoxDescribe(int idx, string boxDescribeLabel, bool isActive)
	{
		// Visibility is set first, then the text. The text is written whatever isActive is, so a
		// hidden description still receives it.
		activityRewardList[idx].boxDescribe.SetActive(isActive);
		activityRewardList[idx].boxDescribeLabel.text = boxDescribeLabel;
	}

	public void SetBoxDescribeActive(int idx, bool isActive)
	{
		activityRewardList[idx].boxDescribe.SetActive(isActive);
	}

	/// <summary>
	/// 设置光晕
	/// </summary>
	/// <param name="haloSprite"></param>
	public void SetHaloSprite(int idx, bool isActive)
	{
		activityRewardList[idx].haloSprite.SetActive(isActive);
	}

	/// <summary>
	/// 设置开启按钮
	/// </summary>
	/// <param name="openBoxButton"></param>
	public void SetOpenBoxButton(int idx, bool isActive)
	{
		activityRewardList[idx].openBoxButton.SetActive(isActive);
	}

	/// <summary>
	/// 设置玩家背景
	/// </summary>
	public void SetPlayerCardHalf(int idx,
	                              string bg,
	                              string cardSprite,
	                              string colorSprite,
	                              string groupSprite,
	                              string name,
	                              string portraitSprite,
	                              string rankLabel,
	                              bool isShow,
	                              bool onlyActive)
	{
		// With onlyActive the card's data is left alone and only its visibility changes. Otherwise
		// the card is filled with the seven strings and then shown or hidden according to isShow.
		if (onlyActive)
		{
			activityRewardList[idx].playerCardHalf.gameObject.SetActive(isShow);
		}
		else
		{
			if (isShow)
			{
				activityRewardList[idx].playerCardHalf.SetPlayerCardHalf(bg,
				                                                         cardSprite,
				                                                         colorSprite,
				                                                         groupSprite,
				                                                         name,
				                                                         portraitSprite,
				                                                         rankLabel);
				activityRewardList[idx].playerCardHalf.gameObject.SetActive(true);
			}
			else
			{
				// The card is filled even though it ends hidden, so a later call with onlyActive
				// true can reveal it with this data.
				activityRewardList[idx].playerCardHalf.SetPlayerCardHalf(bg,                                                         
				                                                         cardSprite,
				                                                         colorSprite,
				                                                         groupSprite,
				                                                         name,
				                                                         portraitSprite,
				                                                         rankLabel);
				activityRewardList[idx].playerCardHalf.gameObject.SetActive(false);
			}
		}

		// Runs in both modes whenever isShow is true, after the card has been activated, so the
		// scale tween plays on a visible object.
		if (isShow)
		{
			UICommon.SetTween(activityRewardList[idx].playerCardHalf.gameObject, zillionaire.uicommon.TweenType.Scale);
		}

	}

	/// <summary>
	/// 设置抽奖出来的显示
	/// </summary>
	public void SetDrawSprite(int idx, string drawSprite, string drawCountLabel)
	{
		// Writes the sprite name, resizes the sprite with the helper, then sets the count text;
		// visibility is handled separately by SetDrawSpriteActive.
		activityRewardList[idx].drawSprite.spriteName = drawSprite;
		UIZillionaireCommon.SetSpriteTrueSize(activityRewardList[idx].drawSprite);
		activityRewardList[idx].drawCount.text = drawCountLabel;
	}

	/// <summary>
	/// 设置抽奖出来的显示
	/// </summary>
	/// <param name="isActive"></param>
	public void SetDrawSpriteActive(int idx, bool isActive)
	{
		// The tween starts before activation and only when showing; hiding just deactivates the
		// object.
		if (isActive)
		{
			UICommon.SetTween(activityRewardList[idx].drawSprite.gameObject,
			                                zillionaire.uicommon.TweenType.Scale);
		}

		activityRewardList[idx].drawSprite.gameObject.SetActive(isActive);
	}


	/// <summary>
	/// 创建特效
	/// </summary>
	public void CreateGfx(int idx, int gfxIdx)
	{
		// The effect is created under the slot card's own transform, with gfxIdx passed through
		// unchanged.
		activityRewardList[idx].playerCardHalf.CreateGfx(activityRewardList[idx].playerCardHalf.transform, gfxIdx, true);
	}

	/// <summary>
	/// 设置抽奖出来的大小
	/// </summary>
	public void SetPlayerCardHalfScale(int idx, Vector3 scale)
	{
		activityRewardList[idx].playerCardHalf.transform.localScale = scale;
	}

	public void SetItemBox(int idx, string itemBox)
	{
		activityRewardList[idx].itemBox.spriteName = itemBox;
	}

}
