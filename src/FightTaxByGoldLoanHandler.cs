/*
 * Shows a player paying tax with a gold loan. For the local player it adds CostGold to the gold
 * total and uses up one gold loan. It then plays the tax effects, and PayTax applies the tax to
 * the hero.
 */
using UnityEngine;
using protocol;

public class FightTaxByGoldLoanHandler : AbsFightMessageHandler
{
	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		S2CTaxByGoldLoan msg = (S2CTaxByGoldLoan)revMessage.Base;
		
		HeroBeh curSelectedHero = FightModule.Instance().GetCurSelectedHeroBeh(msg.PlayerIndex);
		if(msg.PlayerIndex == FightModule.Instance().MyPlayerIndex)
		{
			DataModule.Instance().MySelfDAO.Gold += msg.CostGold;
			FightModule.Instance().GoldLoanTimes -- ;
		}
		
		TaxTileBeh tileBehCheck = (TaxTileBeh)GetTileLayerBeh().GetTileBeh(curSelectedHero.CurTileIndex);
		tileBehCheck.OnTax();
		
		if(StarMapBeh.Instance() != null)
		{
			StarMapBeh.Instance().taxReward.Show();
		}		
		
		// Reads Cash before PayTax runs, so the scroll starts from the cash before payment.
		curSelectedHero.playerInfoPanelBeh.ShowPayCashSroll(curSelectedHero.Cash - msg.Tax, 0);
		FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.Tax, curSelectedHero.playerUIPos, PlayerEnum.None));
		
		curSelectedHero.PayTax(msg.Tax);
		
		this.HandleDone();
	}

}
