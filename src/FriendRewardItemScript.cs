/*
 * Fills one row of the friend reward list: cup count, portrait, name, rank text or rank sprite,
 * reward sprite and text, and a claim button that carries an id and a callback target. A V sprite
 * can be placed right after the name.
 */
using UnityEngine;
using zillionaire.uicommon;

public class FriendRewardItemScript : MonoBehaviour
{
    //Name In GUI
    public UILabel cupCount;
    public UISprite playerIcon;
    public UILabel name;
    public UILabel rankLabel;
    public UISprite rankSprite;
    public UISprite rewardSprite;
    public UILabel friendReward;
    public ButtonIdScript GetRewardButton;
    public UISprite vSprite;

    /// <summary>
    /// Parameters shadow the fields of the same names, hence the this prefix.
    /// </summary>
    public void SetFriendRewardItem(string cupCount, string playerIcon, string name)
    {
        this.cupCount.text = cupCount;
        this.playerIcon.spriteName = playerIcon;
        this.name.text = name;
    }

    public void SetRankLabel(string rankLabel)
    {
        this.rankLabel.text = rankLabel;
    }
    
    /// <summary>
    /// The size helper is called after the new sprite name is set, so it works on the new sprite.
    /// </summary>
    public void SetRankSprite(bool isActive,string rankSprite)
    {
        this.rankSprite.gameObject.SetActive(isActive);
        this.rankSprite.spriteName = rankSprite;
        UIZillionaireCommon.SetSpriteTrueSize(this.rankSprite);
    }
    
    public void SetRewardButton(string rewardSprite, string friendReward)
    {
        this.rewardSprite.spriteName = rewardSprite;
        this.friendReward.text = friendReward;
    }

    /// <summary>
    /// Only fills the ButtonIdScript's id, function name and receiver; the press behaviour lives in
    /// that script.
    /// </summary>
    public void SetGetRewardButton(string id,string funcName,
                                   GameObject messageReceiver)
    {
        GetRewardButton.id = id;
        GetRewardButton.funcName = funcName;
        GetRewardButton.messageReceiver = messageReceiver;
    }

    public void SetVSprite(bool isShow)
    {
        // The placement comes from the name label, so the name should already be set; when hiding,
        // the position is left as it was.
        if (isShow)
        {
            vSprite.transform.localPosition =
                    UICommon.CalculateSpritePosAfterLabel(
                    AlignmentType.Left, name, vSprite);
        }

        vSprite.gameObject.SetActive(isShow);
    }
}
