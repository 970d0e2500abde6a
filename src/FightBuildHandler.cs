/*
 * Applies a confirmed build: if the hero did not already hold the tile, FightModule checks its
 * team for a monopoly first, then the hero records the build, the spent cash flies out of the
 * hero's UI position with no receiving player, and HandleDone ends the step.
 */
using UnityEngine;
using protocol;
using config;

public class FightBuildHandler : AbsFightMessageHandler {


    public FightBuildHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CBuild s2CBuild = (S2CBuild)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CBuild.PlayerIndex);

        if (!heroBeh.HoldTile(s2CBuild.TileIndex)) {
            FightModule.Instance().CheckMonopoly(heroBeh.TeamIndex, s2CBuild.TileIndex);
        }

        heroBeh.Build(s2CBuild.CostCash, s2CBuild.TileIndex, s2CBuild.BuildLevelSet, s2CBuild.TargetPlayerIndex, s2CBuild.TargetCurAsset);

        FlyCashPoolBeh.Instance().Fly(new FlyCashData(s2CBuild.CostCash, heroBeh.playerUIPos, PlayerEnum.None));

        HandleDone();
    }
}
