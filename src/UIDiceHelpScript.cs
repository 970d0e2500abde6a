/*
 * Fills the dice help page with text from the translation config: a title, two subtitles, and a
 * name and description label for each entry. commonInfo entries hold abilities shared by heroes
 * and dice, diceAdd entries hold dice-only ones, and each entry needs child objects named name and
 * describe that carry a UILabel.
 */
using zillionaire.uicommon;

public class UIDiceHelpScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject[] commonInfo;
    public UnityEngine.GameObject[] diceAdd;
    public UILabel title;
    public UILabel commonTitle;
    public UILabel addTitle;
    public void SetInfo()
    {
        title.text = config.Config.Instance().GetTransateConfig("3020001").Description;
        // The two subtitles are fixed literals rather than config lookups, so they do not follow
        // the translation config.
        commonTitle.text = "人物、骰子共有能力";
        addTitle.text = "骰子特有能力";
        // Needs at least nine commonInfo entries; a missing name or describe child throws here and
        // leaves every later label unset.
        commonInfo[0].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100037").Description;
        commonInfo[1].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100038").Description;
        commonInfo[2].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100039").Description;
        commonInfo[3].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100040").Description;
        // The same shared keys label the hero help pages: TL100037 to TL100041 in UIHelpCScript,
        // and TL100042 and TL100043 with their descriptions in UIHelpABHeroScript.
        commonInfo[4].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100041").Description;
        commonInfo[5].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100042").Description;
        commonInfo[6].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100043").Description;
        commonInfo[7].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100044").Description;
        // The ninth entry's name key jumps to TL100049; TL100046 to TL100048 are used for the
        // dice-only names below.
        commonInfo[8].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100049").Description;
        // Each description key is its name key plus 13, so TL100037 pairs with TL100050 and
        // TL100049 with TL100062.
        commonInfo[0].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100050").Description;
        commonInfo[1].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100051").Description;
        commonInfo[2].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100052").Description;
        commonInfo[3].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100053").Description;
        commonInfo[4].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100054").Description;
        commonInfo[5].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100055").Description;
        commonInfo[6].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100056").Description;
        commonInfo[7].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100057").Description;
        commonInfo[8].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100062").Description;
        // Needs at least three diceAdd entries; descriptions again use the name key plus 13, so
        // TL100046 pairs with TL100059.
        diceAdd[0].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100046").Description;
        diceAdd[1].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100047").Description;
        diceAdd[2].transform.Find("name").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100048").Description;
        diceAdd[0].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100059").Description;
        diceAdd[1].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100060").Description;
        diceAdd[2].transform.Find("describe").GetComponent<UILabel>().text = config.Config.Instance().GetTransateConfig("TL100061").Description;
    }
}
