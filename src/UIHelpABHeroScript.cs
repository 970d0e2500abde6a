/// <summary>
/// Fills the help panel for a sample hero of quality 2 or 3: the title, two ability names with
/// their descriptions chosen by quality, and the hero card drawn through SetHalfHeroCard. Any other
/// quality keeps the four info labels as they were and still draws the card.
/// </summary>
public class UIHelpABHeroScript : UnityEngine.MonoBehaviour
{
    public UILabel title;
    public UILabel infoName1;
    public UILabel infoName2;
    public UILabel infoDetail1;
    public UILabel infoDetail2;
    public UnityEngine.GameObject heroCard;
    public void SetInfo(string heroConfigId)
    {
        config.BaseHeroConfig baseHeroConfig = config.Config.Instance().GetBaseHeroConfig(heroConfigId);
        title.text = config.Config.Instance().GetTransateConfig("2030003").Description;
        switch (baseHeroConfig.Quality)
        {
            case 2: 
                infoName1.text = config.Config.Instance().GetTransateConfig("2030004").Description;
                // The second ability reuses dice help keys TL100042 and TL100055, which label the
                // sixth shared entry on that page.
                infoName2.text = config.Config.Instance().GetTransateConfig("TL100042").Description;
                infoDetail2.text = config.Config.Instance().GetTransateConfig("TL100055").Description;
                infoDetail1.text = config.Config.Instance().GetTransateConfig("2030005").Description;
                break;
            case 3:
                infoName1.text = config.Config.Instance().GetTransateConfig("2030006").Description;
                // Quality 3 uses the next pair, TL100043 and TL100056.
                infoName2.text = config.Config.Instance().GetTransateConfig("TL100043").Description;
                infoDetail2.text = config.Config.Instance().GetTransateConfig("TL100056").Description;
                infoDetail1.text = config.Config.Instance().GetTransateConfig("2030007").Description;
                break;
            default:
                break;
        }

        zillionaire.uicommon.UIZillionaireCommon.SetHalfHeroCard(heroCard, heroConfigId, string.Empty);
    }
}
