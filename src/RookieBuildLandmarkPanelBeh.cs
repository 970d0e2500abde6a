/*
 * Fills and shows the tutorial's landmark build panel, then reports the player's choice. Show
 * prices the most buildable level, gets the saving from the configured "buildingDeduction"
 * formula, and shows the price, the price minus the saving, the saving and the toll.
 * OnBuildButtonClick hands that one level to the delegate stored by Show and hides the panel, so
 * Show must run first.
 */
using System;

using config;

using protocol;

using Thrift.Collections;

using UnityEngine;

using YAMP;

public class RookieBuildLandmarkPanelBeh : MonoBehaviour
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
	private FightBuildDelegate buildLandmarkDelegate;

	public void Show(protocol.PlayerEnum tileHostIndex, FightingPointConfig conf, float savePercent, FightBuildDelegate dele)
	{
		LogModule.LogAssert(tileHostIndex != PlayerEnum.None, "Tile Host Index is NONE");
		this.buildLandmarkDelegate = dele;

		buildingNameLabel.text = conf.Name;

		// The level's numeric value minus 1 is used as the zero-based index into BuildCostList and
		// TollCostList.
		int mostBuildableIndex = (int)AreaBuildingManager.MostBuildableLevel - 1;
		int buyPrice = conf.BuildCostList[mostBuildableIndex];

		int tollPrice = conf.TollCostList[mostBuildableIndex];

		// The constants and the int function are registered on Parser itself before parsing, so
		// the formula text can refer to BuildPrice, buildingDiscount and int(...).
		Parser.AddCustomConstant("BuildPrice", buyPrice);
		Parser.AddCustomConstant("buildingDiscount", savePercent);
		Parser.AddCustomFunction("int", (v) => { return new ScalarValue((v as ScalarValue).IntValue); });
		Parser parser = Parser.Parse(config.Config.Instance().GetFightUnit("buildingDeduction").Formula);
		// The formula must yield a ScalarValue; its integer value is the saving.
		int save = ((ScalarValue) parser.Execute()).IntValue;

		int totalCost = buyPrice - save;
		buyPriceLabel.text = FightModule.GetMoneyString(buyPrice);
		buyBtnLabel.text = FightModule.GetMoneyString(totalCost);
		saveLabel.text = FightModule.GetMoneyString(save);
		tollLabel.text = FightModule.GetMoneyString(tollPrice);

		string prefix = FightModule.Instance().GetHeroNameColorPre(tileHostIndex);
		string landmarkSpriteName = prefix + conf.LandmarkPic;
		this.buildingIcon.SetSpriteNameAndMakePixelPerfect(landmarkSpriteName);
        buildingIcon.width = (int)(buildingIcon.width * conf.LandmarkPicRate);
        buildingIcon.height = (int)(buildingIcon.height * conf.LandmarkPicRate);
		// For other tile types the title sprites keep whatever they showed before.
		if (conf.TileType == TileTypeEnum.city)
		{
			titleSprite1.spriteName = conf.TitleColor;
			titleSprite2.spriteName = conf.TitleColor;
		}

		this.cityIconSprite.spriteName = conf.SmallIcon;

		gameObject.SetActive(true);
	}

	public void OnBuildButtonClick()
	{
		LogModule.LogAssert(buildLandmarkDelegate != null, "BuildLandmark Delegate is null!");
		THashSet<BuildLevel> selectedLevels = new THashSet<BuildLevel>();
		selectedLevels.Add(AreaBuildingManager.MostBuildableLevel);
		buildLandmarkDelegate(selectedLevels);

		gameObject.SetActive(false);
	}
}
