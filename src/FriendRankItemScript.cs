/*
 * Fills one row of the friend ranking list: cup count, portrait, name, rank text or rank sprite,
 * energy icon, and an energy button that carries an id and a callback target. A V sprite can be
 * placed just after the name label.
 */
using UnityEngine;
using zillionaire.uicommon;

public class FriendRankItemScript : MonoBehaviour
{
    //Name In GUI
    public UILabel cupCount;
    public UISprite playerIcon;
    public UILabel name;
    public UILabel rankLabel;
    public UISprite rankSprite;
    public UISprite energyIcon;
    public ButtonIdScript energyButton;
    public UISprite vSprite;

    /// <summary>
    /// Parameters shadow the fields, so each assignment goes through this.
    /// </summary>
    public void SetFriendRankItem(string cupCount, string playerIcon, string name)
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
    /// The size helper runs after the sprite name changes, so it acts on the new sprite even when
    /// the sprite is being hidden.
    /// </summary>
    public void SetRankSprite(bool isActive, string rankSprite)
    {
        this.rankSprite.gameObject.SetActive(isActive);
        this.rankSprite.spriteName = rankSprite;
        UIZillionaireCommon.SetSpriteTrueSize(this.rankSprite);
    }

    public void SetEnergyIcon(string energyIcon)
    {
        this.energyIcon.spriteName = energyIcon;
    }

    /// <summary>
    /// Only stores id, receiver and function name on the ButtonIdScript; what happens on press is
    /// up to that script.
    /// </summary>
    public void SetEnergyButton(string funcName,
                                GameObject messageReceiver, string id)
    {
        this.energyButton.id = id;
        this.energyButton.messageReceiver = messageReceiver;
        this.energyButton.funcName = funcName;
    }

    public void SetVSprite(bool isShow)
    {
        // The position is worked out from the name label, so set the name through
        // SetFriendRankItem before showing the V sprite; hiding skips the calculation.
        if(isShow)
        {
            vSprite.transform.localPosition = 
                    UICommon.CalculateSpritePosAfterLabel(
                    AlignmentType.Left, name, vSprite);
            
        }

        vSprite.gameObject.SetActive(isShow);
    }


}
