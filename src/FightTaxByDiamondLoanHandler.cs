/*
 * Shows a player paying tax with a diamond loan. For the local player it adds CostDiamond to the
 * diamond total and uses up one diamond loan. It then plays the tax tile effect, cash scroll and
 * flying cash, and applies the payment with the server's cash and asset values.
 */
using UnityEngine;
using protocol;

public class FightTaxByDiamondLoanHandler : AbsFightMessageHandler
{
	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		S2CTaxByDiamondLoan msg = (S2CTaxByDiamondLoan)revMessage.Base;
		
		HeroBeh curSelectedHero = FightModule.Instance().GetCurSelectedHeroBeh(msg.PlayerIndex);
		if(msg.PlayerIndex == FightModule.Instance().MyPlayerIndex)
		{
			// CostDiamond is added exactly as sent. The loan count goes down only for the local
			// player.
			DataModule.Instance().MySelfDAO.Diamond += msg.CostDiamond;
			FightModule.Instance().DiamondLoanTimes -- ;
		}
		
		TaxTileBeh tileBehCheck = (TaxTileBeh)GetTileLayerBeh().GetTileBeh(curSelectedHero.CurTileIndex);
		tileBehCheck.OnTax();
		
		if(StarMapBeh.Instance() != null)
		{
			StarMapBeh.Instance().taxReward.Show();
		}		
		
		// The scroll uses the server's PlayerCurCash, not the hero's local Cash.
		curSelectedHero.playerInfoPanelBeh.ShowPayCashSroll(msg.PlayerCurCash - msg.Tax, msg.PlayerCurCash);
		FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.Tax, curSelectedHero.playerUIPos, PlayerEnum.None));
		
		curSelectedHero.PayTaxByDiamond(msg.Tax, msg.PlayerCurCash, msg.CurAsset);
		this.HandleDone();
	}

}
