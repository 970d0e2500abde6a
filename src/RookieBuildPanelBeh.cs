/*
 * Tutorial build panel with four level rows. Show works out which rows the hero's cash can pay
 * for, then fills each row and the totals. RecalculateBuildCost sums the checked rows and applies
 * the "buildingDeduction" formula to get the saving. OnBuildButtonClick turns the checked rows
 * into Level1 to Level4, passes them to the stored delegate and hides the panel.
 */
using System;
using System.Collections.Generic;

using protocol;

using Thrift.Collections;

using UnityEngine;

using YAMP;

public class RookieBuildPanelBeh : MonoBehaviour
{
	public UILabel buildingNameLabel;
	public UILabel buyPriceLabel;
	public UILabel saveLabel;
	public UILabel tollLabel;
	public UILabel buyBtnLabel;
	public UISprite titleSprite1;
	public UISprite titleSprite2;
	public UISprite cityIconSprite;

	public GameObject cantBuildEffect;

	public FightBuildingInfoItemBeh[] levelBuildingInfoArr;

	public RookieTeachingDialogPanelBeh dialog;

	private float buildDiscount;

	private FightBuildDelegate buildDele;

	private int curHeroCash;

	private int buildIdx = 1;

	private void Awake()
	{
		levelBuildingInfoArr[0].buildNameLabel.text = config.Config.GetTranslateDescription("7010015");
		levelBuildingInfoArr[1].buildNameLabel.text = config.Config.GetTranslateDescription("7010016");
		levelBuildingInfoArr[2].buildNameLabel.text = config.Config.GetTranslateDescription("7010017");
		levelBuildingInfoArr[3].buildNameLabel.text = config.Config.GetTranslateDescription("7010018");
	}

	public void Show(protocol.PlayerEnum playerIdx, string buildingName, string cityName, string titleColor, List<BuildInfo> buildingInfoList,
					 float buildDiscount, FightBuildDelegate dele, string message)
	{
		this.buildDiscount = buildDiscount;
		this.buildDele = dele;
		curHeroCash = FightModule.Instance().GetHeroBeh(playerIdx).Cash;

		titleSprite1.spriteName = titleColor;
		titleSprite2.spriteName = titleColor;
		this.buildingNameLabel.text = buildingName;
		int i = 0;
		gameObject.SetActive(true);

		// Rows take buildingInfoList entries by position, so the list needs at least as many
		// entries as levelBuildingInfoArr.
		foreach (FightBuildingInfoItemBeh building in levelBuildingInfoArr)
		{
			BuildInfo levelInfo = buildingInfoList[i++];
			bool cashEnough = false;
			// Only levels still in the Original state cost cash. Example with cash 100 and prices
			// 60, 50, 30: row 1 leaves 40 and is checked. Row 2 drops to -10, so it is unchecked,
			// flagged, and its 50 is given back. Row 3 leaves 10 and is checked.
			if (levelInfo.buildState == BuildState.Original)
			{
				curHeroCash -= levelInfo.buildPrice;
				cashEnough = curHeroCash < 0;
			}

			building.Show(playerIdx, levelInfo, i, cashEnough);
			building.IsChecked = curHeroCash >= 0;
			if (curHeroCash < 0)
			{
				curHeroCash += levelInfo.buildPrice;
			}
		}

		RecalculateBuildCost();

		if (!string.IsNullOrEmpty(message))
		{
			dialog.Show(message, OnContinueCallback);
		}

		// buildIdx starts at 1 and rises on every Show, so the effect appears only on the first
		// call.
		cantBuildEffect.SetActive(buildIdx.Equals(1));
		buildIdx++;

		this.cityIconSprite.spriteName = cityName;
	}

	/// <summary>
	/// Only closes the dialog; the panel stays open.
	/// </summary>
	private void OnContinueCallback()
	{
		dialog.Close(null);
	}

	private void RecalculateBuildCost()
	{
		int buildCost = 0;
		int tollCost = 0;
		// Sums buildCost and tollCost of checked rows only, so a panel with no checked rows shows
		// zero price and toll.
		AotSafe.ForEach(levelBuildingInfoArr, (FightBuildingInfoItemBeh item) =>
											  {
												  if (item.IsChecked)
												  {
													  buildCost += item.buildCost;
													  tollCost += item.tollCost;
												  }
											  });

		Parser.AddCustomConstant("BuildPrice", buildCost);
		Parser.AddCustomConstant("buildingDiscount", this.buildDiscount);
		Parser.AddCustomFunction("int", (v) => { return new ScalarValue((v as ScalarValue).IntValue); });
		Parser parser = Parser.Parse(config.Config.Instance().GetFightUnit("buildingDeduction").Formula);
		int save = ((ScalarValue) parser.Execute()).IntValue;
		int totalCost = buildCost - save;

		buyPriceLabel.text = FightModule.GetMoneyString(buildCost);
		buyBtnLabel.text = FightModule.GetMoneyString(totalCost);
		saveLabel.text = FightModule.GetMoneyString(save);
		tollLabel.text = FightModule.GetMoneyString(tollCost);
	}

	public void OnBuildButtonClick()
	{
		THashSet<BuildLevel> selectedLevels = new THashSet<BuildLevel>();
		// Row positions 0 to 3 map to Level1 to Level4, matching the row names set in Awake.
		if (levelBuildingInfoArr[0].IsChecked)
		{
			selectedLevels.Add(BuildLevel.Level1);
		}
		if (levelBuildingInfoArr[1].IsChecked)
		{
			selectedLevels.Add(BuildLevel.Level2);
		}
		if (levelBuildingInfoArr[2].IsChecked)
		{
			selectedLevels.Add(BuildLevel.Level3);
		}
		if (levelBuildingInfoArr[3].IsChecked)
		{
			selectedLevels.Add(BuildLevel.Level4);
		}

		buildDele(selectedLevels);
		Close();
	}

	private void Close()
	{
		gameObject.SetActive(false);
	}
}
