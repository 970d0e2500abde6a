/*
 * Shows the build panel for a scenic tile at its first level. It reads the level-one build and
 * toll prices, runs the shared buildingDeduction formula for the discount and fills a toll price
 * label per level. It labels the toll rows with one of two translated text sets chosen by tile
 * type. The host-coloured flag comes from the overridable SetBuildingIcon. Build sends a set
 * holding Level1 to the delegate stored by Show, and close sends null. ResetUIData, which the base
 * class calls on closing, clears that delegate, so Show must run again before the buttons are
 * used.
 */
using System.Collections.Generic;
using Thrift.Collections;
using UnityEngine;

using protocol;
using config;

public class FightBuildScenicPanelBeh : AbsOperatePanelBeh
{
    public UILabel buildingNameLabel;
    public UILabel buyPriceLabel;
    public UILabel saveLabel;
    public UILabel tollLabel;
    public UILabel buyBtnLabel;
    public UISprite buildingIcon;
    public UISprite flagSprite;
    public UISprite cityIconSprite;
    public List<UILabel> tollLabels;
    public List<UILabel> tollPriceLabels;

    //建造风景区代理
    private FightBuildDelegate buildScenicDelegate;

    /// <summary>
    /// Base sprite name; SetBuildingIcon prefixes it with the host's colour prefix.
    /// </summary>
    public static readonly string SceneIconSpriteName = "Flag2";

    /// <summary>
    /// Translated row captions, loaded on first use and then reused by this instance.
    /// </summary>
    private string[] tollBlueChars = new string[3];
    private string[] tollRedChars = new string[3];

    public void Show(PlayerEnum hostPlayerIndex, FightingPointConfig conf,
                      float savePercent, FightBuildDelegate dele)
    {
        LogModule.LogAssert(hostPlayerIndex != PlayerEnum.None, "Error Tile Host Player Index: " + hostPlayerIndex);

        this.buildScenicDelegate = dele;

        buildingNameLabel.text = conf.Name;

        // Scenic tiles are always priced at the first entry of the cost lists, which matches the
        // Level1 that the build button sends.
        int buildCost = conf.BuildCostList[0];
        int tollCost = conf.TollCostList[0];

        //计算城市中的金额折扣值
        YAMP.Parser.AddCustomConstant("BuildPrice", buildCost);
        YAMP.Parser.AddCustomConstant("buildingDiscount", savePercent);
        YAMP.Parser.AddCustomFunction("int", delegate(YAMP.Value v)
        {
            return new YAMP.ScalarValue((v as YAMP.ScalarValue).IntValue);
        });
        // The formula sees BuildPrice and buildingDiscount as just registered. For example, a
        // price of 600 and a computed saving of 60 show 540 on the buy button.
        YAMP.Parser parser = YAMP.Parser.Parse(Config.Instance().GetFightUnit("buildingDeduction").Formula);
        int discountCost = ((YAMP.ScalarValue)parser.Execute()).IntValue;

        int currCost = buildCost - discountCost;
        buyPriceLabel.text = FightModule.GetMoneyString(buildCost);
        buyBtnLabel.text = FightModule.GetMoneyString(currCost);
        saveLabel.text = FightModule.GetMoneyString(discountCost);
        tollLabel.text = FightModule.GetMoneyString(tollCost);

        SetBuildingIcon(hostPlayerIndex);

        // Label i shows toll entry i, so TollCostList needs at least as many entries as there are
        // labels.
        for (int i = 0; i < tollPriceLabels.Count; ++i)
        {
            tollPriceLabels[i].text = FightModule.GetMoneyString(conf.TollCostList[i]);
        }

        ShowChar(conf.TileType);

        cityIconSprite.spriteName = conf.SmallIcon;

        base.Show();
    }

    /// <summary>
    /// Subclasses can override this to show a different icon for the tile host.
    /// </summary>
    protected virtual void SetBuildingIcon(PlayerEnum tileHostIndex)
    {
        string tileHostIconName = FightModule.Instance().GetHeroNameColorPre(tileHostIndex) + SceneIconSpriteName;

        this.flagSprite.SetSpriteNameAndMakePixelPerfect(tileHostIconName);
    }

    /// <summary>
    /// 建设风景区
    /// </summary>
    public void OnBuildButtonClick()
    {
        LogModule.LogAssert(this.buildScenicDelegate != null, "Build Scenic Delegate is NULL!");
        THashSet<BuildLevel> set = new THashSet<BuildLevel>();
        set.Add(BuildLevel.Level1);
        
        buildScenicDelegate(set);
    }

    public void OnCloseButtonClick()
    {
        LogModule.LogAssert(this.buildScenicDelegate != null, "Build Scenic Delegate is NULL!");

        buildScenicDelegate(null);
    }

    public override void ResetUIData()
    {
        buildScenicDelegate = null;
    }

    /// <summary>
    /// 添加显示的名字
    /// </summary>
    /// <param name="tileType"></param>
    private void ShowChar(TileTypeEnum tileType)
    {
        // An empty first slot means the captions were never loaded, so all six are read once per
        // instance.
        if (tollBlueChars[0] == null)
        {
            tollBlueChars[0] = Config.GetTranslateDescription("7010001");
            tollBlueChars[1] = Config.GetTranslateDescription("7010002");
            tollBlueChars[2] = Config.GetTranslateDescription("7010003");
            tollRedChars[0] = Config.GetTranslateDescription("7010004");
            tollRedChars[1] = Config.GetTranslateDescription("7010005");
            tollRedChars[2] = Config.GetTranslateDescription("7010006");
        }
        // view1 tiles use the first caption set and view2 tiles the second. Each set has three
        // entries, so tollLabels must not exceed three. Any other tile type only logs and leaves
        // the labels as they were.
        switch (tileType)
        {
            case TileTypeEnum.view1:
                for (int i = 0; i < tollLabels.Count; ++i)
                {
                    tollLabels[i].text = tollBlueChars[i];
                }
                break;
            case TileTypeEnum.view2:
                for (int i = 0; i < tollLabels.Count; ++i)
                {
                    tollLabels[i].text = tollRedChars[i];
                }
                break;
            default:
                LogModule.LogException("show scenic char pointType has ex!", null);
                break;
        }
    } 
}
