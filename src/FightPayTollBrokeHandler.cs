/// <summary>
/// Plays out a player going broke on a toll. The payer's cash scrolls from Cash - CostCash down to
/// 0, and the receiver's scrolls from Cash to Cash - CostCash. Cash flies between their UIs, and
/// sounds play before PayTollBroke applies the amount.
/// </summary>
public class FightPayTollBrokeHandler : AbsFightMessageHandler
{

    public FightPayTollBrokeHandler()
    {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        var msg = (protocol.S2CPayTollBroke)revMessage.Base;

        HeroBeh heroBeh_Real = FightModule.Instance().GetCurSelectedHeroBeh(msg.PlayerIndex);
        HeroBeh heroBeh_tcp = FightModule.Instance().GetHeroBeh(msg.TargetIndex);

        heroBeh_Real.playerInfoPanelBeh.ShowPayCashSroll(heroBeh_Real.Cash - msg.CostCash, 0);
        heroBeh_tcp.playerInfoPanelBeh.ShowGainCashScroll(heroBeh_tcp.Cash, heroBeh_tcp.Cash - msg.CostCash);
        FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.CostCash,
                                       heroBeh_Real.playerUIPos, heroBeh_tcp.playerUIPos));

        HeroBeh heroBeh = FightModule.Instance().GetMySelfHeroBeh();
        // SE0027 plays only when the local player pays and SE0026 only when the local player
        // receives; the go-broke sound plays in every case.
        if (heroBeh_Real == heroBeh) {
        FightModule.Instance().PlaySound (config.Config.Instance ().GetConfigStringValue ("SE0027"));
        }
        if (heroBeh_tcp == heroBeh) {
        FightModule.Instance().PlaySound (config.Config.Instance ().GetConfigStringValue ("SE0026"));
        }

        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.GoBroke);
        heroBeh_Real.PayTollBroke(msg.CostCash, heroBeh_tcp);

        HandleDone();
    }
}
