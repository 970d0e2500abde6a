/// <summary>
/// Plays out a toll paid with a diamond loan. The payer's scroll runs from the reported cash minus
/// the cost back to the reported cash, and the receiver's runs from Cash to Cash - CostCash.
/// PayTollByDiamond applies the payment with the reported cash and asset.
/// </summary>
public class FightPayTollByDiamondLoanHandler : AbsFightMessageHandler
{
    public FightPayTollByDiamondLoanHandler()
    {

    }

    public override void HandleFightMessage (ReceiverMessage revMessage)
    {
        var msg = (protocol.S2CPayTollByDiamondLoan)revMessage.Base;
        HeroBeh heroBeh_Real = FightModule.Instance()
            .GetCurSelectedHeroBeh(msg.PlayerIndex);
        // Only a loan taken by the local player uses up the local diamond-loan count.
        if(msg.PlayerIndex== FightModule.Instance().MyPlayerIndex)
        {
            FightModule.Instance().DiamondLoanTimes--;
        }
        HeroBeh heroBeh_tcp = FightModule.Instance().GetHeroBeh(msg.TargetIndex);

        heroBeh_Real.playerInfoPanelBeh.ShowPayCashSroll(msg.PlayerCurCash - msg.CostCash, msg.PlayerCurCash);
        heroBeh_tcp.playerInfoPanelBeh.ShowGainCashScroll(heroBeh_tcp.Cash, heroBeh_tcp.Cash - msg.CostCash);
        FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.CostCash,
                                       heroBeh_Real.playerUIPos, heroBeh_tcp.playerUIPos));


        HeroBeh heroBeh = FightModule.Instance().GetMySelfHeroBeh();
        if (heroBeh_Real == heroBeh) {
        FightModule.Instance().PlaySound (config.Config.Instance ().GetConfigStringValue ("SE0027"));
        }
        if (heroBeh_tcp == heroBeh) {
        FightModule.Instance().PlaySound (config.Config.Instance ().GetConfigStringValue ("SE0026"));
            // When the local player is the receiver, the message's GainDiamond is added to the
            // running LoanGainDiamond total.
            FightModule.Instance().LoanGainDiamond += msg.GainDiamond;
        }


        heroBeh_Real.PayTollByDiamond(msg.CostCash, heroBeh_tcp, msg.PlayerCurCash, msg.CurAsset);

        HandleDone();
    }
}
