/*
 * Applies a forced sale. The target hero gives up the tile for the given cash and asset, the tile
 * plays its effect, and cash flies to that hero's UI position. The sell-land sound then plays
 * before HandleDone.
 */
using protocol;
using UnityEngine;

public class FightChanceForceSellHandler : AbsFightMessageHandler
{
	public override void HandleFightMessage(ReceiverMessage revMessage)
	{
	    S2CChanceForceSell message = (S2CChanceForceSell)revMessage.Base;

		// remove tile from target hero
        HeroBeh heroBeh = FightModule.Instance().GetHeroBeh(message.TargetIndex);
		heroBeh.Sale(message.TileIndex, message.Cash, message.TargetCurAsset);

        // chance gfx effect
		AbsBuildTileBeh buildTileBeh = GetTileLayerBeh().GetBuildTileBeh(message.TileIndex);
		buildTileBeh.OnChanceGFX("302009");

        FlyCashPoolBeh.Instance().Fly(new FlyCashData(message.Cash, PlayerEnum.None, heroBeh.playerUIPos));

        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.SellLand);
		HandleDone();
	}
}
