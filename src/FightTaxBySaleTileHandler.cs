/*
 * Shows tax paid by selling tiles. It plays the tax tile effect, scrolls cash from current cash
 * minus tax to the server's LeftCash, and flies the cash. It then applies the sale with the sold
 * tile set, tax, left cash and current asset.
 */
using UnityEngine;
using protocol;

public class FightTaxBySaleTileHandler : AbsFightMessageHandler
{

	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		S2CTaxBySaleTile msg = (S2CTaxBySaleTile)revMessage.Base;
		
		HeroBeh curSelectedHero = FightModule.Instance().GetCurSelectedHeroBeh(msg.PlayerIndex);
		
		TaxTileBeh tileBehCheck = (TaxTileBeh)GetTileLayerBeh().GetTileBeh(curSelectedHero.CurTileIndex);
		tileBehCheck.OnTax();
		
		if(StarMapBeh.Instance() != null)
		{
			StarMapBeh.Instance().taxReward.Show();
		}		
		
		// Cash is read before PayTaxBySaleTile updates the hero.
		curSelectedHero.playerInfoPanelBeh.ShowCashScroll(curSelectedHero.Cash - msg.Tax, msg.LeftCash);
		FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.Tax, curSelectedHero.playerUIPos, PlayerEnum.None));
		
		curSelectedHero.PayTaxBySaleTile(msg.TileIndexSet, msg.Tax, msg.LeftCash, msg.CurAsset);
		
		this.HandleDone();
	}

}
