/*
 * Fills a landmark build panel at AreaBuildingManager.MostBuildableLevel from a
 * FightingPointConfig. It shows the list price, a discount computed by the configured
 * buildingDeduction YAMP formula, the discounted button price, the toll and host-coloured icons.
 * Show stores the FightBuildDelegate, and both buttons report through it, so Show must run first.
 * Build passes a set holding only that level; close passes null.
 */
using Thrift.Collections;
using UnityEngine;

using protocol;
using config;

public class FightBuildLandmarkPanelBeh : AbsOperatePanelBeh
{
    public UILabel buildingNameLabel;
    public UILabel buyPriceLabel;
    public UILabel saveLabel;
    public UILabel tollLabel;
    public UILabel buyBtnLabel;
    public UISprite buildingIcon;
    public UISprite titleSprite1;
    public UISprite titleSprite2;
    public UISprite cityIconSprite;

    //建造风景区代理
    private FightBuildDelegate buildLandmarkDelegate;

    public void Show(PlayerEnum hostPlayerIndex, PlayerEnum buildPlayerIndex, FightingPointConfig conf,
                  float savePercent, FightBuildDelegate dele)
    {
        LogModule.LogAssert(hostPlayerIndex != PlayerEnum.None, "Tile Host Index is NONE");

        this.buildLandmarkDelegate = dele;

        buildingNameLabel.text = conf.Name;

        // The level's integer value minus one indexes the per-level cost lists, so both lists need
        // at least that many entries.
        int buildCost = conf.BuildCostList[(int)AreaBuildingManager.MostBuildableLevel - 1];
        int tollCost = conf.TollCostList[(int)AreaBuildingManager.MostBuildableLevel - 1];

        //计算城市中的金额折扣值
        YAMP.Parser.AddCustomConstant("BuildPrice", buildCost);
        YAMP.Parser.AddCustomConstant("buildingDiscount", savePercent);
        // The formula reads the BuildPrice and buildingDiscount constants and can call int() to
        // drop the fraction of a scalar. These are registered on the shared parser right before
        // parsing, so this panel's values are the ones in effect.
        YAMP.Parser.AddCustomFunction("int", delegate(YAMP.Value v)
        {
            return new YAMP.ScalarValue((v as YAMP.ScalarValue).IntValue);
        });
        // The formula text comes from the fight-unit config, and its scalar result is taken as the
        // integer amount saved.
        YAMP.Parser parser = YAMP.Parser.Parse(Config.Instance().GetFightUnit("buildingDeduction").Formula);
        int discountCost = ((YAMP.ScalarValue)parser.Execute()).IntValue;

        //现价格为原价减去折扣价
        int currCost = buildCost - discountCost;
        buyPriceLabel.text = FightModule.GetMoneyString(buildCost);
        buyBtnLabel.text = FightModule.GetMoneyString(currCost);
        saveLabel.text = FightModule.GetMoneyString(discountCost);
        tollLabel.text = FightModule.GetMoneyString(tollCost);

        string tileHostIconName = FightModule.Instance().GetHeroNameColorPre(hostPlayerIndex) + conf.LandmarkPic;
        buildingIcon.SetSpriteNameAndMakePixelPerfect(tileHostIconName);
        // The sprite is first snapped to its pixel-perfect size and then scaled. For example, a
        // 200x100 sprite at rate 0.5 becomes 100x50, and the int cast drops any fraction.
        buildingIcon.width = (int)(buildingIcon.width * conf.LandmarkPicRate);
        buildingIcon.height = (int)(buildingIcon.height * conf.LandmarkPicRate);

        // Only city tiles recolour the two title sprites; other tile types keep the sprites they
        // already had.
        if(conf.TileType == TileTypeEnum.city)
        {
            titleSprite1.spriteName = conf.TitleColor;
            titleSprite2.spriteName = conf.TitleColor;
        }

        cityIconSprite.spriteName = conf.SmallIcon;

        base.Show();
    }

    /// <summary>
    /// 建设风景区
    /// </summary>
    public void OnBuildButtonClick()
    {
        LogModule.LogAssert(this.buildLandmarkDelegate != null, "BuildLandmark Delegate is null!");
        THashSet<BuildLevel> buildLevels = new THashSet<BuildLevel>();
        buildLevels.Add(AreaBuildingManager.MostBuildableLevel);
        // The set always holds exactly one level, the one whose costs were shown.
        buildLandmarkDelegate(buildLevels);
    }

    public void OnCloseButtonClick()
    {
        LogModule.LogAssert(this.buildLandmarkDelegate != null, "BuildLandmark Delegate is null!");

        // Cancelling calls the same delegate, with null in place of a level set.
        buildLandmarkDelegate(null);
    }
}
