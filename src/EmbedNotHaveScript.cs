/*
 * Fills a card preview with background, frame, portrait, quality and name sprites, plus a reward
 * name label, and EmbedNotEmbedScript inherits these setters.
 */
using UnityEngine;

using zillionaire.uicommon;

public class EmbedNotHaveScript : MonoBehaviour
{
    public UISprite cardBg;
    public UISprite cardOut;
    public UISprite cardPortrait;
    public UISprite cardQuality;
    public UILabel cardName;
    public UILabel rewardName;

    // Use this for initialization
    void Start()
    {
    }

    // 设置卡片信息
    public void SetCardInfo(string cardBg, string cardOut, string cardPortrait, string cardQuality, string cardName)
    {
        this.cardBg.spriteName = cardBg;
        this.cardOut.spriteName = cardOut;
        this.cardPortrait.spriteName = cardPortrait;
        this.cardQuality.spriteName = cardQuality;
        this.cardName.text = cardName;

        // This is applied after the sprite name is assigned, so the size follows the new quality
        // sprite.
        UIZillionaireCommon.SetSpriteTrueSize(this.cardQuality);
    }

    // 设置奖励物品名字
    public void SetRewardName(string rewardName)
    {
        this.rewardName.text = rewardName;
    }
}
