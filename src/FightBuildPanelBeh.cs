/*
 * A building panel with one row per building level. Awake fills the row names from the map config.
 * Show copies the building hero's cash, pre-checks free levels while that cash covers them, and
 * leaves the rest as a budget that row toggles spend or refund. RecalculateBuildCost totals the
 * checked rows plus the tolls of levels already built, applies the buildingDeduction formula and
 * refreshes the price labels. Build sends the checked levels to the stored delegate and close
 * sends null. BuildInfo carries one level's state, prices, ring and icon.
 */
using System.Collections.Generic;
using Thrift.Collections;
using UnityEngine;

using protocol;

public class FightBuildPanelBeh : AbsOperatePanelBeh
{
    public UILabel buildingNameLabel;
    public UILabel buyPriceLabel;
    public UILabel saveLabel;
    public UILabel tollLabel;
    public UILabel buyBtnLabel;
    public UISprite titleSprite1;
    public UISprite titleSprite2;
    public UISprite cityIconSprite; 

    //打折的比率
    private float buildDiscount;

    /// <summary>
    /// Rows 0 to 3 stand for Level1 to Level4 in Awake and OnBuildButtonClick, so the array needs
    /// at least four entries.
    /// </summary>
    public FightBuildingInfoItemBeh[] levelBuildingInfoArr;

    //建造的代理
    private FightBuildDelegate buildDele;
    //当前角色所剩的金额
    private int curHeroCash;
    //当前的建筑列表
    private List<BuildInfo> buildingInfoList = new List<BuildInfo>();

    void Awake()
    {
        // Rows are named in order: the necessary building, then class A, B and C, each translated
        // from the map config.
        levelBuildingInfoArr[0].buildNameLabel.text = config.Config.GetTranslateDescription(FightModule.Instance().FightMapConf.NecessaryBuilding);
        levelBuildingInfoArr[1].buildNameLabel.text = config.Config.GetTranslateDescription(FightModule.Instance().FightMapConf.ClassABuilding);
        levelBuildingInfoArr[2].buildNameLabel.text = config.Config.GetTranslateDescription(FightModule.Instance().FightMapConf.ClassBBuilding);
        levelBuildingInfoArr[3].buildNameLabel.text = config.Config.GetTranslateDescription(FightModule.Instance().FightMapConf.ClassCBuilding);
    }

    public void Show(PlayerEnum hostPlayerIndex, PlayerEnum buildPlayerIndex, string buildingName, string titleColor, string cityName,
                      List<BuildInfo> buildingInfoList, float buildDiscount, FightBuildDelegate dele)
    {
        this.buildDiscount = buildDiscount;
        this.buildDele = dele;
        // The cash is copied once here; later spending in the panel changes only this copy.
        this.curHeroCash = FightModule.Instance().GetHeroBeh(buildPlayerIndex).Cash;

        this.buildingInfoList = buildingInfoList;

        this.titleSprite1.spriteName = titleColor;
        this.titleSprite2.spriteName = titleColor;

        this.cityIconSprite.spriteName = cityName;

        base.Show();

        buildingNameLabel.text = buildingName;

        int index = 0;
        foreach (FightBuildingInfoItemBeh item in levelBuildingInfoArr)
        {
            // index is incremented here, so item.Show receives the 1-based row number.
            // buildingInfoList needs an entry for every row.
            BuildInfo buildInfo = buildingInfoList[index++];
            bool isToggle = false;
            if (buildInfo.buildState == BuildState.Free)
            {
                // Free levels are tried in order against the remaining cash. For example, with
                // 1000 cash and free prices 400, 500, 300 and 50, the first two are checked,
                // leaving 100. The third would go to -200, so it is shown toggled, left unchecked
                // and refunded. The fourth then fits and leaves 50.
                this.curHeroCash -= buildInfo.buildPrice;
                isToggle = curHeroCash < 0;
            }

            item.Show(hostPlayerIndex, buildInfo, index, isToggle);
            // Levels that are not free are not charged, so they come up checked whenever the
            // budget is not negative.
            item.IsChecked = curHeroCash >= 0;
            if (curHeroCash < 0)
            {
                curHeroCash += buildInfo.buildPrice;
            }
        }

        this.RecalculateBuildCost();
    }

    public void OnBuildLevelToggleClick()
    {
        this.RecalculateBuildCost();
    }

    public void OnChooseButtonClick( FightBuildingInfoItemBeh item)
    {
        // IsChecked already holds the row's new state. A row that has just been checked but costs
        // more than the budget is unchecked again, with nothing spent.
        if (item.IsChecked && item.buildCost > curHeroCash)
        {
            item.IsChecked = false;
            return;
        }
        
        if(item.IsChecked)
        {
            // Checking spends the row's cost and unchecking refunds it, which keeps curHeroCash
            // equal to the cash left after all checked rows.
            curHeroCash -= item.buildCost;
        }
        else
        {
            curHeroCash += item.buildCost;
        }

        this.RecalculateBuildCost();
    }
    /// <summary>
    /// 设置建造花费
    /// </summary>
    private void RecalculateBuildCost()
    {
        int buildCost = 0;
        int tollCost = 0;
        for (int i = 0; i < levelBuildingInfoArr.Length; i++)
        {
            FightBuildingInfoItemBeh item = levelBuildingInfoArr[i];
            if (item.IsChecked)
            {
                // Both the build price and the toll are summed over checked rows only.
                buildCost += item.buildCost;
                tollCost += item.tollCost;
            }
        }

        for (int i = 0; i < buildingInfoList.Count; ++i)
        {
            BuildInfo buildInfo = buildingInfoList[i];
            if (buildInfo.buildState == BuildState.Built)
            {
                // Levels already built add their toll as well. For example, checked tolls of 50
                // and 80 plus a built level's 100 show 230.
                tollCost += buildInfo.tollPrice;
            }
        }

        //计算城市中的金额折扣值
        YAMP.Parser.AddCustomConstant("BuildPrice", buildCost);
        YAMP.Parser.AddCustomConstant("buildingDiscount", buildDiscount);
        YAMP.Parser.AddCustomFunction("int", delegate(YAMP.Value v)
        {
            return new YAMP.ScalarValue((v as YAMP.ScalarValue).IntValue);
        });
        YAMP.Parser parser = YAMP.Parser.Parse(config.Config.Instance().GetFightUnit("buildingDeduction").Formula);
        int discountCost = ((YAMP.ScalarValue)parser.Execute()).IntValue;

        //现价格为原价减去折扣价
        int currCost = buildCost - discountCost;
        buyPriceLabel.text = FightModule.GetMoneyString(buildCost);
        buyBtnLabel.text = FightModule.GetMoneyString(currCost);
        saveLabel.text = FightModule.GetMoneyString(discountCost);
        tollLabel.text = FightModule.GetMoneyString(tollCost);
    }

    /// <summary>
    /// 建造风景区
    /// </summary>
    public void OnBuildButtonClick()
    {
        // Each checked row adds its fixed level. If nothing is checked, the delegate gets an empty
        // set rather than null.
        THashSet<BuildLevel> set = new THashSet<BuildLevel>();
        if (levelBuildingInfoArr[0].IsChecked)
        {
            set.Add(BuildLevel.Level1);
        }
        if (levelBuildingInfoArr[1].IsChecked)
        {
            set.Add(BuildLevel.Level2);
        }
        if (levelBuildingInfoArr[2].IsChecked)
        {
            set.Add(BuildLevel.Level3);
        }
        if (levelBuildingInfoArr[3].IsChecked)
        {
            set.Add(BuildLevel.Level4);
        }

        buildDele(set);
    }

    public void OnCloseButtonClick()
    {
        // Null tells the delegate the panel was dismissed without a choice.
        buildDele(null);
    }
}
/// <summary>
/// One building level as passed to FightBuildPanelBeh.Show. The constructor stores buildCost and
/// tollCost as buildPrice and tollPrice.
/// </summary>
public class BuildInfo
{
    public BuildState buildState;
    public int buildPrice;
    public int tollPrice;
    public int ring;

    public string icon;

    public BuildInfo(BuildState buildState, int buildCost, int tollCost, int ring, string icon)
    {
        this.buildState = buildState;
        this.buildPrice = buildCost;
        this.tollPrice = tollCost;
        this.ring = ring;

        this.icon = icon;
    }
}
