/// <summary>
/// Plays out a toll paid with a gold loan. A local payer uses up one gold-loan count. The payer's
/// cash scrolls from Cash - CostCash to 0 and the receiver's from Cash to Cash - CostCash, and
/// PayToll applies the amount after the sounds.
/// </summary>
public class FightPayTollByGoldLoanHandler : AbsFightMessageHandler
{
	public FightPayTollByGoldLoanHandler ()
	{
		
	}
	
	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		var msg = (protocol.S2CPayTollByGoldLoan)revMessage.Base;
        
		HeroBeh heroBeh_Real = FightModule.Instance ()
            .GetCurSelectedHeroBeh (msg.PlayerIndex);
        if(msg.PlayerIndex== FightModule.Instance().MyPlayerIndex)
        {
            FightModule.Instance().GoldLoanTimes--;
        }
		HeroBeh heroBeh_tcp = FightModule.Instance ().GetHeroBeh (msg.TargetIndex);

		heroBeh_Real.playerInfoPanelBeh.ShowPayCashSroll (heroBeh_Real.Cash - msg.CostCash, 0);
		heroBeh_tcp.playerInfoPanelBeh.ShowGainCashScroll (heroBeh_tcp.Cash, heroBeh_tcp.Cash - msg.CostCash);        
        FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.CostCash,
                                       heroBeh_Real.playerUIPos, heroBeh_tcp.playerUIPos));

        HeroBeh heroBeh = FightModule.Instance().GetMySelfHeroBeh();
        // SE0027 marks the local hero paying and SE0026 marks it receiving; when the local hero is
        // neither, no sound plays here.
        if (heroBeh_Real == heroBeh) {
        FightModule.Instance().PlaySound (config.Config.Instance ().GetConfigStringValue ("SE0027"));
        }
        if (heroBeh_tcp == heroBeh) {
        FightModule.Instance().PlaySound (config.Config.Instance ().GetConfigStringValue ("SE0026"));
        }



		heroBeh_Real.PayToll (msg.CostCash, heroBeh_tcp);

		HandleDone ();
	}
}
