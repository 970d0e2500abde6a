using UnityEngine;

/// <summary>
/// One row of the overall leaderboard.
/// </summary>
public class AllRankItemScript : MonoBehaviour {
	/// <summary>
	/// 玩家总积分
	/// </summary>
	public UILabel cupCount;

	/// <summary>
	/// 玩家Icon
	/// </summary>
	public UISprite playerIcon;

	/// <summary>
	/// 玩家名称
	/// </summary>
	public UILabel name;

	/// <summary>
	/// 玩家排名
	/// </summary>
	public UILabel rankLabel;

	public UISprite rankSprite;

	/// <summary>
	/// vip标签
	/// </summary>
	public UISprite vSprite;

	/// <summary>
	/// 设置ItemAllRank
	/// </summary>
	public void SetAllRankItem(string cupCount,
	                           string playerIcon,
							   string name)
	{
		this.cupCount.text = cupCount;
		this.playerIcon.spriteName = playerIcon;
		this.name.text = name;
	}

	/// <summary>
	/// 设置玩家排名
	/// </summary>
	/// <param name="rankLabel"></param>
	public void SetRankLabel(string rankLabel)
	{
		this.rankLabel.text = rankLabel;
	}

	/// <summary>
	/// The sprite is still assigned and resized while hidden.
	/// </summary>
	public void SetRankSprite(bool isActive, string rankSprite)
	{
		this.rankSprite.gameObject.SetActive(isActive);
		this.rankSprite.spriteName = rankSprite;
		zillionaire.uicommon.UIZillionaireCommon.SetSpriteTrueSize(this.rankSprite);
	}

	/// <summary>
	/// 设置VIP图片
	/// </summary>
	/// <param name="isShow"></param>
	public void SetVSprite(bool isShow)
	{	
		// Placed just after the name label's text, so the name must be set first.
		if (isShow)
		{
			vSprite.transform.localPosition = zillionaire.uicommon.UICommon.CalculateSpritePosAfterLabel(
			zillionaire.uicommon.AlignmentType.Left, name, vSprite, false);
		}
		vSprite.gameObject.SetActive(isShow);
	}
}
