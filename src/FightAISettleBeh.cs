/*
 * Settlement screen for a fight against the computer. On a win it shows the base reward, the
 * total, and three reward rows, one per configured multiplier (AreaWin, LineWin, SpecialWin). Only
 * the row whose multiplier equals the actual win factor is lit. On a loss it shows the coin amount
 * on the fail panel. Start only sets the static translated captions, so Show supplies all
 * per-result values.
 */
using UnityEngine;

public class FightAISettleBeh : MonoBehaviour {

    const string failBgSpriteName = "BattleSettlement05_Floor_Word01";
    const string winBgSpriteName = "BattleSettlement05_Floor_Win";
    const string goldDarkName = "Common04_Icon_GoldDark";
    const string goldName = "Common04_Icon_Gold";

    public GameObject winObj;
    public GameObject failObj;

    public UILabel winRewardLabel;
    public UILabel winTotalRewardLabel;
    public UILabel failRewardLabel;

    public UIImageButton areaImageBtn;
    public UIImageButton lineImageBtn;
    public UIImageButton scenicImageBtn;

    public UISprite winFactor01BG;
    public UISprite winFactor02BG;
    public UISprite winFactor03BG;

    public UILabel winFactor01Add;
    public UILabel winFactor02Add;
    public UILabel winFactor03Add;

    public UISprite gold01;
    public UISprite gold02;
    public UISprite gold03;

    public UILabel rewardLabel;
    public UILabel totalRewardLabel;

    public UILabel failLabel01;
    public UILabel failLabel02;
    public UILabel failLabel03;

    /// <summary>
    /// Text colour for the one reward row that matches the actual win factor; the other rows get
    /// failLabelColor.
    /// </summary>
    Color winLabelColor = new Color32(255, 251, 134, 255);
    Color failLabelColor = new Color32(153, 153, 153, 255);

    void Start()
    {
        rewardLabel.text = config.Config.GetTranslateDescription("7010028") + ":";
        totalRewardLabel.text = config.Config.GetTranslateDescription("7010029") + ":";

        failLabel01.text = config.Config.GetTranslateDescription("7010030");
        failLabel02.text = config.Config.GetTranslateDescription("7010031") + ":";
        failLabel03.text = config.Config.GetTranslateDescription("7010032");
    }

    public void Show(bool isWin, int winCoin, int winFactor)
    {
        if(isWin)
        {
            // winCoin is the already multiplied total, so integer division recovers the base
            // amount; winFactor must be nonzero. Example: winCoin 300, winFactor 3 gives base 100,
            // shown beside total 300.
            int baseWinCoin = winCoin / winFactor;
            winRewardLabel.text = baseWinCoin.ToString();
            winTotalRewardLabel.text = winCoin.ToString();

            // Dims every row first so that only the matching row is lit afterwards, even if the
            // panel was shown before.
            InitObj();
            // Factors are compared in order Area, Line, Special, so only the first equal config
            // value is lit. A factor matching none leaves all three rows dimmed.
            if(winFactor == config.Config.Instance().GetConfigIntValue("AreaWin"))
            {
                areaImageBtn.isEnabled = true;
                winFactor01BG.SetSpriteNameAndMakePixelPerfect(winBgSpriteName);
                gold01.SetSpriteNameAndMakePixelPerfect(goldName);
                winFactor01Add.color = winLabelColor;
            }
            else if(winFactor == config.Config.Instance().GetConfigIntValue("LineWin")) 
            {
                lineImageBtn.isEnabled = true;
                winFactor02BG.SetSpriteNameAndMakePixelPerfect(winBgSpriteName);
                gold02.SetSpriteNameAndMakePixelPerfect(goldName);
                winFactor02Add.color = winLabelColor;
            }
            else if(winFactor == config.Config.Instance().GetConfigIntValue("SpecialWin")) 
            {
                scenicImageBtn.isEnabled = true;
                winFactor03BG.SetSpriteNameAndMakePixelPerfect(winBgSpriteName);
                gold03.SetSpriteNameAndMakePixelPerfect(goldName);
                winFactor03Add.color = winLabelColor;
            }

            // Every row shows what the base would have earned under its own multiplier. With base
            // 100 and configured factors 2, 3 and 5, the rows read 200, 300 and 500.
            winFactor01Add.text = (baseWinCoin * config.Config.Instance().GetConfigIntValue("AreaWin")).ToString();
            winFactor02Add.text = (baseWinCoin * config.Config.Instance().GetConfigIntValue("LineWin")).ToString();
            winFactor03Add.text = (baseWinCoin * config.Config.Instance().GetConfigIntValue("SpecialWin")).ToString();
            winObj.SetActive(true);
        }
        else 
        {
            // The loss branch shows winCoin unchanged, with no division by the factor.
            failRewardLabel.text = winCoin.ToString();
            failObj.SetActive(true);
        }
    }

    /// <summary>
    /// Puts all three multiplier rows in their unlit look: buttons disabled, failure backgrounds,
    /// dark gold icons and grey labels.
    /// </summary>
    void InitObj()
    {
        areaImageBtn.isEnabled = false;
        lineImageBtn.isEnabled = false;
        scenicImageBtn.isEnabled = false;

        winFactor01BG.SetSpriteNameAndMakePixelPerfect(failBgSpriteName);
        winFactor02BG.SetSpriteNameAndMakePixelPerfect(failBgSpriteName);
        winFactor03BG.SetSpriteNameAndMakePixelPerfect(failBgSpriteName);

        gold01.SetSpriteNameAndMakePixelPerfect(goldDarkName);
        gold02.SetSpriteNameAndMakePixelPerfect(goldDarkName);
        gold03.SetSpriteNameAndMakePixelPerfect(goldDarkName);

        winFactor02Add.color = winFactor03Add.color = winFactor01Add.color = failLabelColor;
    }
}
