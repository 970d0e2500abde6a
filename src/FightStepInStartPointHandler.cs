/*
 * Handles a hero landing on the start point. It pays out any tax reward and shows the operate
 * state. For the local player it then offers an upgrade of one of their team's tiles that can
 * still be built. Clicking a tile opens either the landmark panel or the normal build panel.
 * Confirming sends Build with the chosen levels, and cancelling sends Build(-1). selectedTileIndex
 * and curBuildTileBeh hold the pick until HandleDone resets them.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using Thrift.Collections;
using config;

public class FightStepInStartPointHandler : AbsFightMessageHandler
{
	/// <summary>
	/// -1 means no tile has been picked.
	/// </summary>
	private int selectedTileIndex = -1;
	
	private AbsBuildTileBeh curBuildTileBeh;
	
	private string eventID;
	
	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		S2CStepInStartPointChoice msg = (S2CStepInStartPointChoice) revMessage.Base;
		
		HeroBeh curSelectedHero = FightModule.Instance().GetCurSelectedHeroBeh(msg.PlayerIndex);

		// The cash scroll reads Cash before GainCash changes it, so the scroll runs from the old
		// total to the new one.
		if(msg.TaxReward > 0)
		{
			curSelectedHero.playerInfoPanelBeh.ShowGainCashScroll(curSelectedHero.Cash, curSelectedHero.Cash + msg.TaxReward);
			curSelectedHero.GainCash(msg.TaxReward);
			
			StarMapBeh.Instance().taxReward.Close();
		}
		
		curSelectedHero.Operate(new HeroOperateData(config.Config.GetTranslateDescription("TQD10001"), 20f));
		// Other players' turns finish at once.
		if(msg.PlayerIndex != FightModule.Instance().MyPlayerIndex)
		{
			this.HandleDone();
		}
		else
		{
			switch(msg.Status)
			{
			// With no tile to build the turn simply finishes.
			case StartPointStatus.HavaNoTile:
				LogModule.Log("No Tile");
				this.HandleDone();
				break;
			case StartPointStatus.Build:
				List<int> tileIndexList = FightModule.Instance().GetMyTeamTiles(3);
				HeroBeh heroBeh = FightModule.Instance().GetMySelfHeroBeh();			
				// Walks backwards so that RemoveAt does not shift entries not yet checked. Tiles
				// the hero cannot build on with the current ring and cash are removed.
				for(int i = tileIndexList.Count - 1; i > -1; i--)
				{
					AbsBuildTileBeh checkBuildTileBeh = TileLayerBeh.Instance().GetBuildTileBeh(tileIndexList[i]);
					if(!checkBuildTileBeh.CouldBuild(heroBeh.CurRing, heroBeh.Cash))
					{
						// 不能升级的房子就删除
						tileIndexList.RemoveAt(i);
					}
				}
				// The assert expects at least one tile to remain after filtering.
				LogModule.LogAssert(tileIndexList != null && tileIndexList.Count > 0, "Step In Start Point My Team Tiles is EMPTY!");
				// OnTileClickDelegate runs when one of these tiles is chosen.
				FightModule.Instance().UpTiles(tileIndexList, this.OnTileClickDelegate);												
				
				config.FightingMapConfig fightingMapConfig = FightModule.Instance().FightMapConf;
				// Cancelling this panel calls OnCancelDelegate.
				GetUIFightSceneBeh().tileUIPanelBeh.Show(
										config.Config.GetTranslateDescription(fightingMapConfig.StartSecondPanelTitle), 
										config.Config.GetTranslateDescription(fightingMapConfig.StartSecondPanelContent), 
										config.Config.GetTranslateDescription(fightingMapConfig.StartSecondPanelDescription),
										this.OnCancelDelegate,
										true);
				break;
			default:
				// An unexpected status is only logged. The handler is not finished on this path.
				LogModule.LogException("Error Step in start point: " + msg.Status, null);
				break;
			}

			// The sound plays for the local player whatever the status.
			FightModule.Instance().PlaySound(config.Config.Instance().GetConfigStringValue("SE0023"));
		}
	}
	
	private void OnCancelDelegate()
	{
		// -1 tells the server that no tile was chosen.
		FightModule.Instance().Build(-1);
		this.HandleDone();
	}
	
	private void OnTileClickDelegate(int tileIndex)
	{		
		// Clears the pick UI before the panel for the chosen tile opens.
		GetUIFightSceneBeh().tileUIPanelBeh.Close();
		GetUIFightSceneBeh().roomInfoPanel.SetGray(false);
		GetTileLayerBeh().UpBackTiles();
		GetTileLayerBeh().ShowSelectedTile(tileIndex);
		
		this.selectedTileIndex = tileIndex;		
		HeroBeh heroBeh = FightModule.Instance().GetHeroBeh(FightModule.Instance().MyPlayerIndex);
		this.curBuildTileBeh = (AbsBuildTileBeh) GetTileLayerBeh().GetTileBeh(this.selectedTileIndex);
		
		// Which levels can still be built depends on the hero's current ring.
		THashSet<BuildLevel> buildableLevelSet = this.curBuildTileBeh.GetBuildableLevelSet(heroBeh.CurRing);
		// A set holding only MostBuildableLevel means only the landmark is left, so the landmark
		// panel is used.
		if(buildableLevelSet.Count == 1 
			&& buildableLevelSet.Contains(AreaBuildingManager.MostBuildableLevel)) // 满级了只有地标等级
		{
			curOperatePanelBeh  = GetUIFightSceneBeh().buildLandmarkPanelBeh;

			// BuildCostList is indexed by level minus one.
			int index = (int)AreaBuildingManager.MostBuildableLevel  - 1;
			int startCost = curBuildTileBeh.fightingPointConfig.BuildCostList[index];
			 
			(curOperatePanelBeh as FightBuildLandmarkPanelBeh).Show(GetTileLayerBeh().GetTileHostIndex(selectedTileIndex, FightModule.Instance().MyPlayerIndex), FightModule.Instance().MyPlayerIndex,
																	curBuildTileBeh.fightingPointConfig, 0f, OnBuildDelegate);									
		}
		else
		{
			// The normal panel gets the build info for the ring and the hero's build discount.
			curOperatePanelBeh = GetUIFightSceneBeh().buildPanelBeh;

			int startCost = 0;
			foreach(BuildLevel level in buildableLevelSet)
			{
				startCost += curBuildTileBeh.fightingPointConfig.BuildCostList[(int)level - 1];
			}
			(curOperatePanelBeh as FightBuildPanelBeh).Show(GetTileLayerBeh().GetTileHostIndex(selectedTileIndex, FightModule.Instance().MyPlayerIndex), FightModule.Instance().MyPlayerIndex,
				curBuildTileBeh.fightingPointConfig.Name, curBuildTileBeh.fightingPointConfig.TitleColor, 
				curBuildTileBeh.fightingPointConfig.SmallIcon, 
				curBuildTileBeh.GetBuildInfoList(heroBeh.CurRing),
				heroBeh.BuildDiscount, 
				OnBuildDelegate);						
		}
	}
	
	private void OnBuildDelegate(THashSet<BuildLevel> buildLevelSet)
	{
		// Uses selectedTileIndex before HandleDone resets it to -1.
		FightModule.Instance().Build(selectedTileIndex, buildLevelSet);
		this.HandleDone();
	}
	
	public override void HandleDone ()
	{
		// Clears the pick after the base call so the next landing starts fresh.
		base.HandleDone ();
		this.selectedTileIndex = -1;
		this.curBuildTileBeh = null;
	}
}
