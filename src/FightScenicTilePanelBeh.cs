/*
 * Info panel for a scenic tile. Show fills the name, base build cost, per-level tolls and current
 * toll. It picks captions and an icon per scenic type (view1 or view2), colours the icon by owner,
 * then calls the base Show. The recommend button sends the stored tile index to FightModule.
 */
using System;
using UnityEngine;
using config;
using protocol;

public class FightScenicTilePanelBeh : AbsFightInfoPanelBeh
{

    const string BlueScenicLV = "Scenic1Lv3";
    const string RedScenicLV = "Scenic2Lv3";
    
    public UILabel nameLabel;
    public UILabel baseBuildCostLabel;
    public UILabel[] levelBuildCostLabelArr;
    public UILabel tollLabel;
    
    public UISprite scenicIcon;
    public UILabel desLabel;
    public UILabel[] desLabels;
    public UILabel buildDesLabel;
    public UISprite cityIconSprite;
    public UILabel recommendLabel;
    
    private int curTileIndex = -1;

    void Awake()
    {
        // Only the recommend caption is set here; every other text depends on the tile passed to
        // Show.
        recommendLabel.text = Config.GetTranslateDescription(FightModule.Instance().FightMapConf.RecommendCity);
    }

	public void Show(int tileIndex, PlayerEnum hostIndex, FightingPointConfig conf, int tollCost)
	{
        curTileIndex = tileIndex;

        nameLabel.text = conf.Name;
        // The first build cost is shown as the base price, and the level labels are filled from
        // TollCostList. The label array needs at least as many entries as there are tolls.
        baseBuildCostLabel.text = FightModule.GetMoneyString(conf.BuildCostList[0]);
        for(int i = 0; i < conf.TollCostList.Count; ++i) {
            int cost = conf.TollCostList[i];
            UILabel label = levelBuildCostLabelArr[i];
            label.text = FightModule.GetMoneyString(cost);
        }
        tollLabel.text = FightModule.GetMoneyString(tollCost);

        string colorPre = String.Empty;
        string scenicLevel = String.Empty;
        switch(conf.TileType)
        {
            // Unowned view1 tiles use P3's colour prefix with the Scenic1 sprite, and unowned
            // view2 tiles use P1's prefix with the Scenic2 sprite. Each type also fills its own
            // three captions and build caption.
            case TileTypeEnum.view1:
                colorPre = FightModule.Instance().GetHeroNameColorPre(PlayerEnum.P3);
                desLabels[0].text = Config.GetTranslateDescription("7000009");
                desLabels[1].text = Config.GetTranslateDescription("7000010");
                desLabels[2].text = Config.GetTranslateDescription("7000011");
                buildDesLabel.text = Config.GetTranslateDescription("7000041");
                scenicLevel = BlueScenicLV;
                break;
            case TileTypeEnum.view2:
                colorPre = FightModule.Instance().GetHeroNameColorPre(PlayerEnum.P1);
                desLabels[0].text = Config.GetTranslateDescription("7000012");
                desLabels[1].text = Config.GetTranslateDescription("7000013");
                desLabels[2].text = Config.GetTranslateDescription("7000014");
                buildDesLabel.text = Config.GetTranslateDescription("7000042");
                scenicLevel = RedScenicLV;
                break;
            default:
                // Any other tile type is only logged; the prefix and level keep their initial
                // values and the captions keep their old text.
                LogModule.LogException("show scenic conf has ex", null);
                break;
        }

        // An owner replaces the default prefix from the type switch, so owned spots show the
        // owner's colour.
        if(!hostIndex.Equals(PlayerEnum.None))
        {
            colorPre = FightModule.Instance().GetHeroNameColorPre(hostIndex);
        }

        scenicIcon.SetSpriteNameAndMakePixelPerfect(colorPre + scenicLevel);

        desLabel.text = Config.GetTranslateDescription(conf.UIdescriptionID);
        // The configured rate scales the size set by the pixel-perfect call. Example: 160×120 at
        // rate 0.75 gives 120×90; the int cast drops fractions.
        scenicIcon.width = (int)(scenicIcon.width * conf.LandmarkPicRate);
        scenicIcon.height = (int)(scenicIcon.height * conf.LandmarkPicRate);

        cityIconSprite.spriteName = conf.SmallIcon;
        base.Show();
	}

	public void OnCloseButtonClick()
	{
        Close();
    }

    public void OnRecommendButtonClick()
    {
        // Sends the index stored by the last Show, or -1 if Show has not run.
        FightModule.Instance().RecommendTile(curTileIndex);
        Close();
    }

    public override void ResetUIData()
    {
        base.ResetUIData();
    }
}
