/*
 * Asks the player whether to use a chance card: Show loads the card's frame and event textures
 * from Resources under FightChanceCardTexture/, sets its name and a translated prompt with the
 * name put in place of #, and the Use and Cancel buttons report true or false to the stored
 * delegate.
 */
using UnityEngine;
using protocol;
using config;
using zillionaire.common;

public class FightUseCardChoicePanelBeh : AbsOperatePanelBeh {
    private const string chanceCardTexturePath = "FightChanceCardTexture/";
    public UITexture bgLeftTexture;
    public UITexture bgRightTexture;
    public UILabel nameLabel;
    public UITexture cardIconUITexture;
    public UILabel descriptionUILabel;

    private FightUseCardChoiceDelegate useCardChoiceDelegate;

    public void Show(string cardID, FightUseCardChoiceDelegate dele)
    {
        useCardChoiceDelegate = dele;
        FightingCardConfig cardConf = Config.Instance().GetFightingCardConfig(cardID);

        // One frame texture fills both background halves; Resources.Load returns null for a
        // missing path, leaving the texture empty.
        Texture t = Resources.Load(chanceCardTexturePath + cardConf.CardFrame) as Texture;
        bgRightTexture.mainTexture = t;
        bgLeftTexture.mainTexture = t;
        cardIconUITexture.mainTexture = Resources.Load(chanceCardTexturePath + cardConf.Eventpic) as Texture;
        nameLabel.text = cardConf.Cardname;

        string desc = Config.GetTranslateDescription("7010012").Replace("#", cardConf.Cardname);
        descriptionUILabel.text = desc;

        Show();
    }

    /// <summary>
    /// Neither button handler closes the panel; each only passes the choice to the delegate.
    /// </summary>
    public void OnUseButtonClick()
    {
        LogModule.LogAssert(useCardChoiceDelegate != null, "FightUseCardChoiceDelegate is null");
        useCardChoiceDelegate(true);
    }

    public void OnCancelButtonClick()
    {
        LogModule.LogAssert(useCardChoiceDelegate != null, "FightUseCardChoiceDelegate is null");
        useCardChoiceDelegate(false);
    }

    public delegate void FightUseCardChoiceDelegate(bool use);
}
