/*
 * Popup announcing a diamond gain from a loan for a given name. Show fills the name, icon and gain
 * text, shows the V badge only when isV is true, and activates the popup. OK hides it.
 */
using config;
using UnityEngine;
using zillionaire.uicommon;

public class FightLoanGainDiamondBeh : MonoBehaviour
{
    public UILabel nameLabel;

    public UILabel gainDiamondLabel;

    public UILabel desLabel;

    public UISprite iconSprite;

    public UISprite vSprite;

    private void Awake()
    {
        desLabel.text = Config.GetTranslateDescription("7010116");
    }

    public void Show(string name,string icon,int gainDiamond,bool isV)
    {
        // Expects a positive gain; the value is included in the logged message.
        LogModule.LogAssert(gainDiamond > 0, "Loan gain diamond error: " + gainDiamond);
        this.nameLabel.text = name;

        this.gainDiamondLabel.text = Config.GetTranslateDescription("7010117").Replace("#", gainDiamond.ToString());
        this.iconSprite.spriteName = icon;
        this.vSprite.gameObject.SetActive(isV);

        if (isV)
        {
            // Places the badge relative to the name label, so the name text must already be set,
            // as it is above.
            this.vSprite.transform.localPosition = UICommon.CalculateSpritePosAfterLabel(AlignmentType.Left,this.nameLabel, this.vSprite, true);
        }
        this.gameObject.SetActive(true);
    }

    public void OKBtnClick()
    {
        this.gameObject.SetActive(false);
    }
}
