/*
 * Info panel for a city tile. Awake fills the map-wide building descriptions and the recommend
 * caption from FightModule's map config. Show lays out one tile's name, per-level build costs,
 * purchase price, toll, and landmark art coloured by owner, then hands off to the base Show. The
 * tile index kept by Show lets the recommend button tell FightModule which tile to recommend.
 */
using System;
using UnityEngine;
using config;
using protocol;
using Thrift.Collections;

public class FightAreaTilePanelBeh : AbsFightInfoPanelBeh
{
    /// <summary>
    /// 城市名字
    /// </summary>
    public UILabel nameLabel;
    /// <summary>
    /// 每个等级的盖楼价格
    /// </summary>
    public UILabel[] levelBuildCostLabelArr;
    /// <summary>
    /// 城市收购价格
    /// </summary>
    public UILabel buyValueLabel;
    /// <summary>
    /// 靠近过路费的值
    /// </summary>
    public UILabel tollValueLabel;
    /// <summary>
    /// 地标大图标
    /// </summary>
    public UISprite areaIcon;
    /// <summary>
    /// 城市小图标
    /// </summary>
    public UISprite cityIcon;

    public UISprite titleSprite1;
    public UISprite titleSprite2;
    public UILabel takeOverLabel;
    public UISprite iconBGSprite;

    public UILabel[] buildingInfoArr;
    public UILabel recommendLabel;

    /// <summary>
    /// Holds -1 until Show runs. OnRecommendButtonClick sends whatever index Show last stored.
    /// </summary>
    private int curTileIndex = -1;
    void Awake()
    {
        takeOverLabel.text = Config.GetTranslateDescription("7000035");
        FightingMapConfig conf = FightModule.Instance().FightMapConf;
        buildingInfoArr[0].text = Config.GetTranslateDescription(conf.NecessaryBuilding);
        buildingInfoArr[1].text = Config.GetTranslateDescription(conf.ClassABuilding);
        buildingInfoArr[2].text = Config.GetTranslateDescription(conf.ClassBBuilding);
        buildingInfoArr[3].text = Config.GetTranslateDescription(conf.ClassCBuilding);
        recommendLabel.text = Config.GetTranslateDescription(conf.RecommendCity);
    }

    public void Show(int tileIndex, PlayerEnum hostIndex, FightingPointConfig conf, int buyCost, int tollCost)
    {
        curTileIndex = tileIndex;
        // Tiles come in runs of eight that alternate sides. Example: index 5 gives (5/8)%2 = 0, so
        // the background is mirrored and the icon sits at x 2. Index 10 gives 1, so the background
        // keeps normal scale and the icon sits at x -11.
        bool left = (tileIndex / 8) % 2 == 0;
        iconBGSprite.transform.localScale = left ? new Vector3(-1, 1, 1) : Vector3.one;
        areaIcon.transform.localPosition = left ? new Vector3(2, -46, 0) : new Vector3(-11, -46, 0);

        nameLabel.text = conf.Name;
        // levelBuildCostLabelArr needs at least as many labels as the config has build costs.
        // Labels past that count keep their earlier text.
        for (int i = 0; i < conf.BuildCostList.Count; ++i)
        {
            int cost = conf.BuildCostList[i];
            UILabel label = levelBuildCostLabelArr[i];
            label.text = FightModule.GetMoneyString(cost);
        }
        buyValueLabel.text = FightModule.GetMoneyString(buyCost);
        tollValueLabel.text = FightModule.GetMoneyString(tollCost);

        if (conf.SmallIcon != null)
        {
            cityIcon.spriteName = conf.SmallIcon;
        }

        // An owned tile takes its owner's colour prefix on the landmark sprite name. An unowned
        // tile uses the fixed "Red_" prefix.
        if (!hostIndex.Equals(PlayerEnum.None))
        {
            areaIcon.spriteName = FightModule.Instance().GetHeroNameColorPre(hostIndex) + conf.LandmarkPic;
        }
        else
        {
            areaIcon.spriteName = "Red_" + conf.LandmarkPic;
        }
        // The sprite is first reset to native size so the scaling below does not build on an
        // earlier Show. Example: a 200×150 sprite with rate 0.5 becomes 100×75; the int cast
        // truncates fractions.
        areaIcon.MakePixelPerfect();
        areaIcon.width = (int)(areaIcon.width * conf.LandmarkPicRate);
        areaIcon.height = (int)(areaIcon.height * conf.LandmarkPicRate);
        // Only city tiles change the title sprites; any other tile type keeps whatever titles were
        // set before.
        if (conf.TileType == TileTypeEnum.city)
        {
            titleSprite1.spriteName = conf.TitleColor;
            titleSprite2.spriteName = conf.TitleColor;
        }

        base.Show();
    }

    public void OnCloseButtonClick()
    {
        Close();
    }

    public void OnRecommendButtonClick()
    {
        FightModule.Instance().RecommendTile(curTileIndex);
        Close();
    }

    public override void ResetUIData()
    {
        base.ResetUIData();
    }
}
