/*
 * Plays out a player going broke on a tax tile: the tax tile effect, the tax reward display, the
 * cash scrolling down to zero, flying cash, the broke sound, and then the hero's broke state. The
 * handler finishes at once.
 */
using UnityEngine;
using protocol;

public class FightTaxBrokeHandler : AbsFightMessageHandler
{
	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		S2CTaxBroke msg = (S2CTaxBroke) revMessage.Base;
		
		HeroBeh heroBeh = FightModule.Instance().GetHeroBeh(msg.PlayerIndex);

		// The cast expects the hero to be standing on a tax tile.
		TaxTileBeh tileBehCheck = (TaxTileBeh)GetTileLayerBeh().GetTileBeh(heroBeh.CurTileIndex);
		tileBehCheck.OnTax();
		
		if(StarMapBeh.Instance() != null)
		{
			StarMapBeh.Instance().taxReward.Show();
		}		
		
		// Scrolls from current cash minus the tax down to zero.
		heroBeh.playerInfoPanelBeh.ShowPayCashSroll(heroBeh.Cash - msg.Tax, 0);
		FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.Tax, heroBeh.playerUIPos, PlayerEnum.None));
		
		FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.GoBroke);
		
		heroBeh.Broke();

		this.HandleDone();
	}
}
