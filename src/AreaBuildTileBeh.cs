/*
 * Area tile that adds a buy-price description panel and an area-manager check on top of the shared
 * build-tile behavior.
 */
using UnityEngine;

using protocol.game;
using protocol;
using config;

using Thrift.Collections;

public class AreaBuildTileBeh : AbsBuildTileBeh {
	
	public AreaBuildTileBeh() {}
	
	public override void ShowDescription() {		
		FightAreaTilePanelBeh areaTilePanel = GetUIFightScene().areaTilePanelBeh;
		PlayerEnum ownerIndex = PlayerEnum.None;
		if(hostBeh != null) {
			ownerIndex = hostBeh.PlayerIndex;
		}
		// The buy price is fixed assets times the BuyLandFactor config, truncated: 1000 at 1.5
		// gives 1500.
		int buyPrice = (int)(GetFixedAssets() * config.Config.Instance().
			GetConfigDoubleValue("BuyLandFactor"));
		
		areaTilePanel.Show(tileIndex, ownerIndex, fightingPointConfig, buyPrice, GetToll());
	}
	
	public bool IsMostBuildableLevel() {
		return GetAreaBuildingManager().IsMostBuildableLevel();
	}

	public AreaBuildingManager GetAreaBuildingManager() {
		// The cast throws if buildingManager is not an AreaBuildingManager.
		return (AreaBuildingManager)buildingManager;
	}
}
