/*
 * Fills one reward entry of an activity view. Each setter writes a single value into its label or
 * sprite, and the two Active setters show or hide the reward sprite or the embedded player card.
 * Callers pick per entry whether the reward appears as an item sprite or as a player card by
 * toggling those two objects.
 */
using UnityEngine;

public class ActivityDiamondScript : MonoBehaviour {

	/// <summary>
	/// 奖励名称
	/// </summary>
	public UILabel rewardNameLabel;
	/// <summary>
	/// 奖励数量
	/// </summary>
	public UILabel rewardNumberLabel;
	/// <summary>
	/// 奖励图片
	/// </summary>
	public UISprite rewardSprite;
	/// <summary>
	/// 奖励描述
	/// </summary>
	public UILabel rewardDescribe;
	/// <summary>
	/// 玩家背景
	/// </summary>
	public PlayerCardHalfScript playerCardHalfScript;

	public void SetRewardNameLabel(string rewardNameLabel)
	{
		this.rewardNameLabel.text = rewardNameLabel;
	}

	public void SetRewardNumberLabel(string rewardNumberLabel)
	{
		this.rewardNumberLabel.text = rewardNumberLabel;
	}

	public void SetRewardSprite(string rewardSprite)
	{
		this.rewardSprite.spriteName = rewardSprite;
		// Runs after spriteName has been changed, so the helper works on the new sprite rather
		// than the previous one.
		zillionaire.uicommon.UIZillionaireCommon.SetSpriteTrueSize(this.rewardSprite);
	}

	public void SetRewardDescribe(string rewardDescribe)
	{
		this.rewardDescribe.text = rewardDescribe;
	}

	/// <summary>
	/// Passes all seven strings straight to the player card in the same order; nothing is checked
	/// or changed here.
	/// </summary>
	public void SetPlayerCardHalf(string bg,
	                              string cardSprite,
	                              string colorSprite,
	                              string groupSprite,
	                              string name,
	                              string portraitSprite,
	                              string rankLabel)
	{
		playerCardHalfScript.SetPlayerCardHalf(bg,
		                              cardSprite,
		                              colorSprite,
		                              groupSprite,
		                              name,
		                              portraitSprite,
		                              rankLabel);
	}

	public void SetRewardSpriteActive(bool isActive)
	{
		this.rewardSprite.gameObject.SetActive(isActive);
	}

	public void SetPlayerCardHalfActive(bool isActive)
	{
		this.playerCardHalfScript.gameObject.SetActive(isActive);
	}

}
