/*
 * Applies a server-sent chance event that lowers buildings. For each listed tile, the owning hero
 * takes the tile's new level set and asset, and the tile plays the event's effect. After the loop,
 * the event's configured sound plays if one is set, and HandleDone ends the handler.
 */
using UnityEngine;
using config;
using protocol;

public class FightChanceDowngradeHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceDowngradeBuilding message = (S2CChanceDowngradeBuilding)revMessage.Base;
        foreach (var downgradeTile in message.DownGradeTileList)
        {
            HeroBeh heroBeh = FightModule.Instance().GetHeroBeh(downgradeTile.OwnerIndex);
            heroBeh.Downgrade(downgradeTile.TileIndex, downgradeTile.CurLevelSet, downgradeTile.CurAsset);

            AbsBuildTileBeh buildTileBeh = GetTileLayerBeh().GetBuildTileBeh(downgradeTile.TileIndex);
            buildTileBeh.OnChanceGFX(message.EventId);
        }

        FightingEventConfing fightingEventConfig = Config.Instance().GetFightEventConfig(message.EventId);
        // A null or empty EventSound means the event has no sound, so nothing is played.
        if (!string.IsNullOrEmpty(fightingEventConfig.EventSound))
            FightModule.Instance().PlaySound(fightingEventConfig.EventSound);

        this.HandleDone();
    }
}
