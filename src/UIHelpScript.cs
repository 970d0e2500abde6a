/*
 * Runs a help window with two tabs, heroes and dice. HelpTagListener is the entry point: it lights
 * the chosen tab, dims the rest, opens that tab's page and leaves only the other tab clickable.
 * The hero page fills its six sample hero panels on the first opening only, while the dice page
 * rewrites its labels every time. CreateAllHelp builds a help row for each configured hero one
 * frame after it starts, then sets a flag so that LateUpdate calls ActiveAll on the grid script
 * and sets repositionNow. HelpCloseListener hides the window.
 */
using System.Collections;
using System.Collections.Generic;
using zillionaire.uicommon;
using manager;

public class UIHelpScript : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject helpItem;
    public UnityEngine.Transform parent;
    public UILabel title1Label;
    public UILabel title2Label;
    public UILabel titleHighQualityLabel;
    public UnityEngine.GameObject AHero;
    public UnityEngine.GameObject BHero;
    public UnityEngine.GameObject CHero;
    public UnityEngine.GameObject APHero;
    public UnityEngine.GameObject SHero;
    public UnityEngine.GameObject ExpHero;
    public UnityEngine.GameObject[] Tag;
    private Dictionary<string, UnityEngine.GameObject> helpDict = new Dictionary<string, UnityEngine.GameObject>();
    private bool isSet;
    public UnityEngine.GameObject heroHelp;
    public UnityEngine.GameObject diceHelp;
    public UIDraggablePanel heroDragPanel;
    public UIDraggablePanel diceDragPanel;
    public UIScrollBar scrollBar;
    public GridObjActiveScript objActiveScript;
    private bool activeAll;
    private void HeroHelpListener()
    {
        this.gameObject.SetActive(true);
        diceHelp.SetActive(false);
        heroHelp.SetActive(true);
        // Only the first visit to the hero tab reads the config; each of the six panels must carry
        // its matching help script, or GetComponent returns null and the call throws.
        if (!isSet)
        {
            title1Label.text = config.Config.Instance().GetTransateConfig("2030001").Description;
            title2Label.text = config.Config.Instance().GetTransateConfig("2030002").Description;
            titleHighQualityLabel.text = config.Config.Instance().GetTransateConfig("2030011").Description;
            AHero.GetComponent<UIHelpABHeroScript>().SetInfo(config.Config.Instance().GetConfigStringValue("HeroAbilityA"));
            BHero.GetComponent<UIHelpABHeroScript>().SetInfo(config.Config.Instance().GetConfigStringValue("HeroAbilityB"));
            CHero.GetComponent<UIHelpCScript>().SetInfo(config.Config.Instance().GetConfigStringValue("HeroAbilityC"));
            APHero.GetComponent<UIHelpAPSHeroScript>().SetInfo(config.Config.Instance().GetConfigStringValue("HeroAbilityAP"));
            SHero.GetComponent<UIHelpAPSHeroScript>().SetInfo(config.Config.Instance().GetConfigStringValue("HeroAbilityS"));
            ExpHero.GetComponent<UIHelpExpHeroScript>().SetInfo(config.Config.Instance().GetConfigStringValue("HeroAbilityEXP"));
        }
        // Set on every visit, so after the first visit the tab only swaps which page is shown.
        isSet = true;
    }
    IEnumerator CreateAllHelp()
    {
        // Waits one frame before building rows.
        yield return 0;
        config.HelpConfigMap helpConfigMap = config.Config.Instance().HelpMap;
        foreach (string id in helpConfigMap.ConfigMap.Keys)
        {
            if (!helpDict.ContainsKey(id))
            {
                // Each row's object name is the hero's Sort value, which a UIGrid sorted by name
                // can use to order the rows.
                UnityEngine.GameObject go = UICommon.CreatePrefabOri(parent, helpItem, config.Config.Instance().GetBaseHeroConfig(id).Sort.ToString());
                go.GetComponent<UIHelpItemScript>().SetHelpItem(id);
            }
        }

        // Tells LateUpdate to activate and reposition the grid once, after this frame's updates.
        activeAll = true;
    }
    void LateUpdate()
    {
        if (activeAll)
        {
            objActiveScript.ActiveAll();
            objActiveScript.GetComponent<UIGrid>().repositionNow = true;
            activeAll = false;
        }
    }
    private void DiceHelpListener()
    {
        diceHelp.SetActive(true);
        heroHelp.SetActive(false);
        diceHelp.GetComponent<UIDiceHelpScript>().SetInfo();
    }
    public void HelpTagListener(string id)
    {
        for (int i = 0; i < Tag.Length; i++)
        {
            // Parses id on each pass, so a non-numeric id throws before any tab changes. Example:
            // id "1" lights Tag[1] at depth 2 on a white background and greys Tag[0] at depth 1.
            if (int.Parse(id) == i)
            {
                Tag[i].transform.GetChild(0).GetComponent<UISprite>().spriteName = Tag[i].name + "Light";
                Tag[i].transform.Find("Background").GetComponent<UISprite>().color = new UnityEngine.Color(1, 1, 1);
                Tag[i].transform.GetChild(0).GetComponent<UIWidget>().depth = 2;
            }
            else
            {
                Tag[i].transform.GetChild(0).GetComponent<UISprite>().spriteName = Tag[i].name + "Light";
                Tag[i].transform.Find("Background").GetComponent<UISprite>().color = new UnityEngine.Color(0.7529412f, 0.7529412f, 0.7529412f);
                Tag[i].transform.GetChild(0).GetComponent<UIWidget>().depth = 1;
            }
        }

        // Only "0" and "1" open a page, so Tag needs at least two entries; any other id still
        // recolors the tabs.
        switch (id)
        {
            case "0":
                HeroHelpListener();
                Tag[0].GetComponent<ButtonPressScript>().CanClick = false;
                Tag[1].GetComponent<ButtonPressScript>().CanClick = true;
                break;
            case "1":
                DiceHelpListener();
                Tag[1].GetComponent<ButtonPressScript>().CanClick = false;
                Tag[0].GetComponent<ButtonPressScript>().CanClick = true;
                break;
            default:
                break;
        }
    }
    public void HelpCloseListener()
    {
        this.gameObject.SetActive(false);
        WindowCommonUI.Instance().CommonDragCameraDepth(Window.HERO, true);
    }
}
