/// <summary>
/// Plays out a normal toll. A zero cost finishes at once with no effects. Otherwise the payer's
/// cash scrolls from Cash to Cash + CostCash and the receiver's from Cash to Cash - CostCash, cash
/// flies between them, the local side hears its sound, and PayToll applies the amount.
/// </summary>
public class FightPayTollHandler : AbsFightMessageHandler
{
    
	public FightPayTollHandler()
	{

	}

	public override void HandleFightMessage (ReceiverMessage revMessage)
	{
		var msg = (protocol.S2CPayToll)revMessage.Base;

		if (msg.CostCash == 0) {
			HandleDone ();
		} else {
			HeroBeh heroBeh_Real = FightModule.Instance ()
				.GetCurSelectedHeroBeh (msg.PlayerIndex);
			HeroBeh heroBeh_tcp = FightModule.Instance ().GetHeroBeh (msg.TargetIndex);

            heroBeh_Real.playerInfoPanelBeh.ShowPayCashSroll(heroBeh_Real.Cash, heroBeh_Real.Cash + msg.CostCash);
			heroBeh_tcp.playerInfoPanelBeh.ShowGainCashScroll(heroBeh_tcp.Cash, heroBeh_tcp.Cash - msg.CostCash);        
            FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.CostCash, 
                                           heroBeh_Real.playerUIPos, heroBeh_tcp.playerUIPos));

            HeroBeh heroBeh = FightModule.Instance().GetMySelfHeroBeh();
            // The sounds depend on which side the local hero is on, and they play before PayToll
            // is called.
            if (heroBeh_Real == heroBeh) {
                FightModule.Instance().PlaySound(config.Config.Instance().GetConfigStringValue("SE0027"));
            }
            if (heroBeh_tcp == heroBeh) {
                FightModule.Instance().PlaySound(config.Config.Instance().GetConfigStringValue("SE0026"));
            }

			heroBeh_Real.PayToll (msg.CostCash, heroBeh_tcp);           

			HandleDone ();
		}
	}
}
