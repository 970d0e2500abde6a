/*
 * Tutorial panel for building a scenic tile at its first level. Show prices index 0 of the cost
 * lists and gets the saving from the "buildingDeduction" formula. It colors the flag with the host
 * hero's prefix, lists each toll tier, and names the tiers through ShowChar. OnBuildButtonClick
 * passes only Level1 to the delegate stored by Show and hides the panel.
 */
using System;
using System.Collections.Generic;
using config;
using protocol;
using Thrift.Collections;
using UnityEngine;
using YAMP;

public class RookieBuildScenicPanelBeh : MonoBehaviour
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

	private string[] tollBlueChars = new string[3];
	private string[] tollRedChars = new string[3];

	private FightBuildDelegate buildScenicDelegate;

	public static readonly string SceneIconSpriteName = "Flag2";

	public void Show(protocol.PlayerEnum tileHostIndex, config.FightingPointConfig conf, float savePercent, FightBuildDelegate dele)
	{
		LogModule.LogAssert(tileHostIndex != PlayerEnum.None, "Error Tile Host Player Index: " + tileHostIndex);

		this.buildScenicDelegate = dele;

		buildingNameLabel.text = conf.Name;
		int buyPrice = conf.BuildCostList[0];
		int tollPrice = conf.TollCostList[0];
		// The constants and the int function go onto Parser before the formula is parsed, so the
		// formula can use them; the result must be a ScalarValue.
		Parser.AddCustomConstant("BuildPrice", buyPrice);
		Parser.AddCustomConstant("buildingDiscount", savePercent);
		Parser.AddCustomFunction("int", (v) => { return new ScalarValue((v as ScalarValue).IntValue); });
		Parser parser = Parser.Parse(config.Config.Instance().GetFightUnit("buildingDeduction").Formula);
		int save = ((ScalarValue) parser.Execute()).IntValue;

		int totalCost = buyPrice - save;

		buyPriceLabel.text = FightModule.GetMoneyString(buyPrice);
		buyBtnLabel.text = FightModule.GetMoneyString(totalCost);
		saveLabel.text = FightModule.GetMoneyString(save);
		tollLabel.text = FightModule.GetMoneyString(tollPrice);

		string prefix = FightModule.Instance().GetHeroNameColorPre(tileHostIndex);
		// The host hero's color prefix in front of "Flag2" picks that player's flag sprite.
		string flagSpriteName = prefix + SceneIconSpriteName;
		flagSprite.SetSpriteNameAndMakePixelPerfect(flagSpriteName);

		// TollCostList needs at least as many entries as tollPriceLabels, since entry i fills
		// label i.
		for (int i = 0; i < tollPriceLabels.Count; i++)
		{
			tollPriceLabels[i].text = FightModule.GetMoneyString(conf.TollCostList[i]);
		}

		ShowChar(conf.TileType);
		this.cityIconSprite.spriteName = conf.SmallIcon;

		gameObject.SetActive(true);
	}

	public void OnBuildButtonClick()
	{
		LogModule.LogAssert(buildScenicDelegate != null, "Build Scenic Delegate is NULL!");
		THashSet<BuildLevel> selectedLevels = new THashSet<BuildLevel>();
		selectedLevels.Add(BuildLevel.Level1);

		buildScenicDelegate(selectedLevels);
		gameObject.SetActive(false);
	}

	private void ShowChar(TileTypeEnum tileType)
	{
		// The six translated strings load once, on the first call, while the arrays still hold
		// null.
		if (tollBlueChars[0] == null)
		{
			tollBlueChars[0] = Config.GetTranslateDescription("7010001");
			tollBlueChars[1] = Config.GetTranslateDescription("7010002");
			tollBlueChars[2] = Config.GetTranslateDescription("7010003");
			tollRedChars[0] = Config.GetTranslateDescription("7010004");
			tollRedChars[1] = Config.GetTranslateDescription("7010005");
			tollRedChars[2] = Config.GetTranslateDescription("7010006");
		}

		// view1 uses the blue set and view2 the red set; tollLabels may hold at most three labels,
		// the array size. Any other tile type logs an exception and leaves the labels unchanged.
		switch(tileType)
		{
			case TileTypeEnum.view1:
				for (int i = 0; i < tollLabels.Count; i++)
				{
					tollLabels[i].text = tollBlueChars[i];
				}
				break;
			case TileTypeEnum.view2:
				for (int i = 0; i < tollLabels.Count; i++)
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
