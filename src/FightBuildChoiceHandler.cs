/*
 * Offers the build choice to the player whose hero stands on a buildable tile. Every client shows
 * the hero's operate state, but only the local player gets a panel: a scenic panel, a landmark
 * panel or the normal build panel, chosen by the tile's building manager and the levels still
 * buildable at the hero's ring. Each panel reports back through OnBuildDelegate, which sends the
 * build request and calls HandleDone.
 */
using UnityEngine;
using protocol;
using config;
using Thrift.Collections;

public class FightBuildChoiceHandler : AbsFightMessageHandler {

    /// <summary>
    /// The tile being built on during a local choice; set before a panel is shown and cleared by
    /// HandleDone.
    /// </summary>
    AbsBuildTileBeh curBuildTileBeh;


    public FightBuildChoiceHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CBuildChoice s2CBuildChoice = (S2CBuildChoice)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CBuildChoice.PlayerIndex);

        heroBeh.Operate(new HeroOperateData(Config.GetTranslateDescription("TKQ10002"), 20f));

        // not current player not show
        if (s2CBuildChoice.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
            HandleDone();

            return;
        }

        // check tile
        UIFightSceneBeh fightSceneBeh = GetUIFightSceneBeh();

        int tileIndex = heroBeh.CurTileIndex;
        AbsTileBeh tileBeh = GetTileLayerBeh().GetTileBeh(tileIndex);

        // base check tile is AbsBuildTileBeh
        LogModule.LogAssert(tileBeh is AbsBuildTileBeh, "Error role current tile index: " + tileIndex);

        // If the tile is not an AbsBuildTileBeh this cast throws InvalidCastException, whatever
        // LogAssert does on failure.
        this.curBuildTileBeh = (AbsBuildTileBeh)tileBeh;

        // The buildable levels depend on the hero's CurRing; the assert below expects at least
        // one.
        THashSet<BuildLevel> buildableLevelSet = this.curBuildTileBeh.GetBuildableLevelSet(heroBeh.CurRing);

        // basic check buildableLevel
        LogModule.LogAssert(buildableLevelSet.Count > 0, "Error Build Choice: " + buildableLevelSet.Count);

        FightingPointConfig fightingPointConfig = this.curBuildTileBeh.fightingPointConfig;

        // handle buildingManager
        if (this.curBuildTileBeh.buildingManager is ScenicBuildingManager) {
            // ScenicBuildingManager(scenic area)
            this.curOperatePanelBeh = fightSceneBeh.buildScenicPanelBeh;
            ((FightBuildScenicPanelBeh)this.curOperatePanelBeh).Show(
                GetTileLayerBeh().GetTileHostIndex(tileIndex, FightModule.Instance().MyPlayerIndex),
                fightingPointConfig,
                heroBeh.BuildDiscount,
                OnBuildDelegate);

        } else if (this.curBuildTileBeh.buildingManager is AreaBuildingManager) {
            // AreaBuildingManager(area)
            if (buildableLevelSet.Count == 1 && buildableLevelSet.Contains(AreaBuildingManager.MostBuildableLevel)) {
                // special  landmark
                this.curOperatePanelBeh = fightSceneBeh.buildLandmarkPanelBeh;
                ((FightBuildLandmarkPanelBeh)this.curOperatePanelBeh).Show(
                    GetTileLayerBeh().GetTileHostIndex(tileIndex, FightModule.Instance().MyPlayerIndex),
                    FightModule.Instance().MyPlayerIndex,
                    fightingPointConfig,
                    heroBeh.BuildDiscount,
                    OnBuildDelegate);

            } else {
                // normal area
                int buildNeedCash = 0;
                foreach (var bs in buildableLevelSet) {
                    int tmp = (int)bs - 1;
                    buildNeedCash += this.curBuildTileBeh.fightingPointConfig.BuildCostList[tmp];
                }

                // Reached for an area tile unless its only buildable level is
                // AreaBuildingManager.MostBuildableLevel, which uses the landmark panel instead;
                // this panel gets the per-level build info for the hero's ring and the hero's
                // BuildDiscount.
                this.curOperatePanelBeh = fightSceneBeh.buildPanelBeh;
                ((FightBuildPanelBeh)this.curOperatePanelBeh).Show(
                    GetTileLayerBeh().GetTileHostIndex(tileIndex, FightModule.Instance().MyPlayerIndex),
                    s2CBuildChoice.PlayerIndex,
                    fightingPointConfig.Name,
                    fightingPointConfig.TitleColor,
                    fightingPointConfig.SmallIcon,
                    this.curBuildTileBeh.GetBuildInfoList(heroBeh.CurRing),
                    heroBeh.BuildDiscount,
                    OnBuildDelegate);
            }

        } else {
            // A building manager of any other type logs an exception and shows no panel.
            LogModule.LogException("Error build tile index: " + tileIndex, null);
        }
    }


    /// <summary>
    /// Shared by all three panels; the build is sent for the local hero's current tile index, not
    /// read from curBuildTileBeh.
    /// </summary>
    void OnBuildDelegate(THashSet<BuildLevel> buildLevelSet) {
        HeroBeh myRoleBeh = GetMyRoleBeh();
        FightModule.Instance().Build(myRoleBeh.CurTileIndex, buildLevelSet);

        HandleDone();
    }


    /// <summary>
    /// Extends the base reset by dropping curBuildTileBeh, so a later choice cannot act on a stale
    /// tile.
    /// </summary>
    public override void HandleDone() {
        base.HandleDone();
        this.curBuildTileBeh = null;
    }
}
