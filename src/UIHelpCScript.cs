/*
 * Fills a sample hero help panel with the shared title, five ability names with their
 * descriptions, and the card for the given hero id; the labels do not depend on the hero's config.
 */
using zillionaire.uicommon;

public class UIHelpCScript : UnityEngine.MonoBehaviour
{
    public UILabel title;
    public UILabel[] nameLabel; 
    public UILabel[] describeLabel;   
    public UnityEngine.GameObject heroCard;
    public void SetInfo(string heroConfigId)
    {
        title.text = config.Config.Instance().GetTransateConfig("2030003").Description;
        // nameLabel and describeLabel each need at least five entries; these keys match the first
        // five shared entries on the dice help page.
        nameLabel[0].text = config.Config.Instance().GetTransateConfig("TL100037").Description;
        nameLabel[1].text = config.Config.Instance().GetTransateConfig("TL100038").Description;
        nameLabel[2].text = config.Config.Instance().GetTransateConfig("TL100039").Description;
        nameLabel[3].text = config.Config.Instance().GetTransateConfig("TL100040").Description;
        nameLabel[4].text = config.Config.Instance().GetTransateConfig("TL100041").Description;
        // Each description key is its name key plus 13.
        describeLabel[0].text = config.Config.Instance().GetTransateConfig("TL100050").Description;
        describeLabel[1].text = config.Config.Instance().GetTransateConfig("TL100051").Description;
        describeLabel[2].text = config.Config.Instance().GetTransateConfig("TL100052").Description;
        describeLabel[3].text = config.Config.Instance().GetTransateConfig("TL100053").Description;
        describeLabel[4].text = config.Config.Instance().GetTransateConfig("TL100054").Description;
        UIZillionaireCommon.SetHalfHeroCard(heroCard, heroConfigId, string.Empty);
    }
}
