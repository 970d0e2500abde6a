/// <summary>
/// Fills a sample hero help panel with the shared title and one description chosen by hero quality
/// 4 or 5, clears the second description, and draws the hero card.
/// </summary>
public class UIHelpAPSHeroScript : UnityEngine.MonoBehaviour
{
    public UILabel title;
    public UILabel infoDetail1;
    public UILabel infoDetail2;
    public UnityEngine.GameObject heroCard;
    public void SetInfo(string heroConfigId)
    {
        config.BaseHeroConfig baseHeroConfig = config.Config.Instance().GetBaseHeroConfig(heroConfigId);
        title.text = config.Config.Instance().GetTransateConfig("2030003").Description;
        // Any other quality leaves infoDetail1 with its previous text.
        switch (baseHeroConfig.Quality)
        {
            case 4:
                infoDetail1.text = config.Config.Instance().GetTransateConfig("TL100063").Description;
                break;
            case 5:
                infoDetail1.text = config.Config.Instance().GetTransateConfig("TL100064").Description;
                break;
            default:
                break;
        }
        // Cleared whatever the quality, so this panel shows a single description.
        infoDetail2.text = string.Empty;
        zillionaire.uicommon.UIZillionaireCommon.SetHalfHeroCard(heroCard, heroConfigId, string.Empty);
    }
}
