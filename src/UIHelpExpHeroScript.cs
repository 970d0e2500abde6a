/// <summary>
/// Fills a sample hero help panel with title key 2010019 and description TL100075, clears the
/// second description, and draws the card for the given hero id.
/// </summary>
public class UIHelpExpHeroScript : UnityEngine.MonoBehaviour
{
    public UILabel title;
    public UILabel infoDetail1;
    public UILabel infoDetail2;
    public UnityEngine.GameObject heroCard;
    public void SetInfo(string heroConfigId)
    {
        config.BaseHeroConfig baseHeroConfig = config.Config.Instance().GetBaseHeroConfig(heroConfigId);
        title.text = config.Config.Instance().GetTransateConfig("2010019").Description;
        infoDetail1.text = config.Config.Instance().GetTransateConfig("TL100075").Description;
        infoDetail2.text = string.Empty;
        zillionaire.uicommon.UIZillionaireCommon.SetHalfHeroCard(heroCard, heroConfigId, string.Empty);
    }
}
