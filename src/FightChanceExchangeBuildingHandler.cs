/*
 * Applies a building swap the server has settled. The acting hero exchanges its tile with the
 * target player's tile, both players' assets are updated, and both tiles play the event effect.
 */
using protocol;
using UnityEngine;

public class FightChanceExchangeBuildingHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceExchangeBuilding message = (S2CChanceExchangeBuilding)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PlayerIndex);

        // The monopoly check runs only when the acting hero does not already hold the incoming
        // tile, and it runs before ExchangeTile changes ownership.
        if (!heroBeh.HoldTile(message.TargetTileIndex))
        {
            FightModule.Instance().CheckMonopoly(heroBeh.TeamIndex, message.TargetTileIndex);
        }
        heroBeh.ExchangeTile(message.TargetPlayerIndex, message.TileIndex, message.TargetTileIndex, message.PlayerCurAsset, message.TargetCurAsset);
        AbsBuildTileBeh playerTileBeh = GetTileLayerBeh().GetBuildTileBeh(message.TileIndex);
        playerTileBeh.OnChanceGFX(message.EventId);

        AbsBuildTileBeh targetTileBeh = GetTileLayerBeh().GetBuildTileBeh(message.TargetTileIndex);
        targetTileBeh.OnChanceGFX(message.EventId);

        HandleDone();
    }
}
