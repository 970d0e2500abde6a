/*
 * Fills one player's settlement row: name, hero icon, rank sprite, and cup and gold figures, using
 * dark icons on a loss. On the local player's win, it compares the settle panel's WinFactor with
 * the configured win values to show or hide a multiplier badge. One second later it opens the
 * share panel. The share panel prefab is loaded in Awake and loaded again if missing.
 */
using UnityEngine;
using zillionaire.datamodel;
using ShareLib;
using config;


public class FightPlayerSettleBeh : MonoBehaviour
{
    public UISprite iconSprite;
    public UILabel nameLabel;
    public UILabel cupLabel;
    public UILabel goldLabel;
    public UISprite rankSprite;
    public UISprite cupSprite;
    public UISprite goldSprite;
    public UISprite bgSprite;
    public UILabel scoreDesLabel;
    public UISprite monopolyAddSprite;
    public UILabel monopolyLabel;

    private GameObject shareMainPanelPrefab;

    void Awake(){
        if (shareMainPanelPrefab == null)
        {
            shareMainPanelPrefab = Resources.Load("Prefabs/Common/ShareMainPanel") as GameObject;
        }
    }

    void Start()
    {
        if (scoreDesLabel != null)
        {
            scoreDesLabel.text = Config.GetTranslateDescription("7010026");
        }
    }

    public void Show(string name, int score, int gold, string icon, string rank, bool isWin, bool isMyself)
    {
        nameLabel.text = name;
        iconSprite.spriteName = icon;

        if (rankSprite != null)
        {
            rankSprite.spriteName = rank;
            // A win replaces the rank sprite with a fixed victory sprite.
            if (isWin)
            {
                rankSprite.SetSpriteNameAndMakePixelPerfect("BattleSettlement01_Word_ShengliPersonal");
            }
            rankSprite.MakePixelPerfect();
        }

        // Only the local player's row uses the template that adds the total cups.
        cupLabel.text = isMyself ? GetMyselfCupText(score.ToString()) : score.ToString();
        int showGold = gold;
        goldLabel.text = showGold.ToString();

        if (!isWin)
        {
            cupSprite.spriteName = "Common04_Icon_CupDark";
            goldSprite.spriteName = "Common04_Icon_GoldDark";
            if (isMyself && bgSprite != null)
            {
                bgSprite.spriteName = "BattleSettlement01_Floor_Lose02";
            }
        }
        else
        {
            cupSprite.spriteName = "Common04_Icon_Cup";
            goldSprite.spriteName = "Common04_Icon_Gold";
            // Another player's win stops here, with no badge and no share panel.
            if(!isMyself)
                return;
            UIFightSceneBeh fightSceneBeh = UIFightSceneBeh.Instance();
            if (fightSceneBeh != null)
            {
                int settleFactor = fightSceneBeh.settlePanelBeh.WinFactor;
                // Checked in order, and the first matching config value sets the badge. If nothing
                // matches, the badge keeps its current state.
                if (settleFactor == Config.Instance().GetConfigIntValue("AreaWin"))
                {
                    monopolyLabel.text = "X" + Config.Instance().GetConfigIntValue("AreaWin").ToString();
                    monopolyAddSprite.gameObject.SetActive(true);
                }
                else if (settleFactor == Config.Instance().GetConfigIntValue("LineWin"))
                {
                    monopolyLabel.text = "X" + Config.Instance().GetConfigIntValue("LineWin").ToString();
                    monopolyAddSprite.gameObject.SetActive(true);
                }
                else if (settleFactor == Config.Instance().GetConfigIntValue("SpecialWin"))
                {
                    monopolyLabel.text = "X" + Config.Instance().GetConfigIntValue("SpecialWin").ToString();
                    monopolyAddSprite.gameObject.SetActive(true);
                }
                else if (settleFactor == Config.Instance().GetConfigIntValue("NormalWin"))
                {
                    monopolyAddSprite.gameObject.SetActive(false);
                }

                // Opens the share panel one second after the row is filled.
                Invoke("ShowShareMainPanel", 1f);
            }
        }
    }


    private void ShowShareMainPanel()
    {
        if (shareMainPanelPrefab == null)
        {
            shareMainPanelPrefab = Resources.Load("Prefabs/Common/ShareMainPanel") as GameObject;
        }
        // Takes ShareMainPanelScript from the loaded prefab and fills its texts from translate
        // config entries.
        ShareMainPanelScript script = shareMainPanelPrefab.GetComponent<ShareMainPanelScript>();
        script.SetText(Config.Instance().GetTransateConfig("Share000010").Description, Config.Instance().GetTransateConfig("Share000009").Description, Config.Instance().GetTransateConfig("Share000010").Description);
        script.SetSendInfo(Config.Instance().GetTransateConfig("Share000009").Description, Config.Instance().GetTransateConfig("Share000010").Description, Config.Instance().GetTransateConfig("Share000010").Description);
        script.Show();
    }

    /// <summary>
    /// Walks the template character by character. The first '#' becomes the settle cup and every
    /// later '#' becomes the total cup. Example: template "#/#", settle "30", total 500 gives
    /// "30/500".
    /// </summary>
    private string GetMyselfCupText(string settleCup)
    {
        string originCup = Config.GetTranslateDescription("7010027");
        string finalCup = string.Empty;
        // A negative total is shown as 0.
        int totallCup = DataModule.Instance().MySelfDAO.TotalCup > 0 ? DataModule.Instance().MySelfDAO.TotalCup : 0;
        int sequence = 0;

        for (int i = 0; i < originCup.Length; i++)
        {
            if (originCup[i] != '#')
            {
                finalCup += originCup[i];
            }
            else
            {
                finalCup += (sequence == 0) ? settleCup : totallCup.ToString();
                sequence++;
            }
        }
        return finalCup;
    }
}
