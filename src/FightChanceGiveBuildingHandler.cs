/*
 * Applies a building gift the server has settled. The giver hands the tile to the target, both
 * players' assets are updated, and the tile plays the event effect.
 */
using config;
using protocol;
using UnityEngine;

public class FightChanceGiveBuildingHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceGiveBuilding message = (S2CChanceGiveBuilding)revMessage.Base;

        HeroBeh playerHeroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PlayerIndex);

        HeroBeh tartgetHeroBeh = FightModule.Instance().GetHeroBeh(message.TargetIndex);

        // The target's monopoly check runs only when the target does not yet hold the tile, and it
        // runs before GiveTile moves it.
        if (!tartgetHeroBeh.HoldTile(message.TileIndex))
        {
            FightModule.Instance().CheckMonopoly(tartgetHeroBeh.TeamIndex, message.TileIndex);
        }
        playerHeroBeh.GiveTile(message.TargetIndex, message.TileIndex, message.PlayerCurAsset, message.TargetCurAsset);
        AbsBuildTileBeh playerTileBeh = TileLayerBeh.Instance().GetBuildTileBeh(message.TileIndex);
        playerTileBeh.OnChanceGFX(message.EventID);




        HandleDone();
    }
}
