/// <summary>
/// Plays out a toll paid by selling tiles. The payer's cash scrolls from Cash - CostCash to the
/// reported current cash, and the receiver's from Cash to Cash - CostCash. Sounds play for the
/// local side, and PayTollBySaleTile applies the sold tiles, cost, cash and asset.
/// </summary>
public class FightPayTollBySaleTileHandler : AbsFightMessageHandler
{

    public FightPayTollBySaleTileHandler()
    {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        var msg = (protocol.S2CPayTollBySaleTile)revMessage.Base;

        HeroBeh heroBeh_Real = FightModule.Instance().GetCurSelectedHeroBeh(msg.PlayerIndex);
        HeroBeh heroBeh_tcp = FightModule.Instance().GetHeroBeh(msg.TargetIndex);

        heroBeh_Real.playerInfoPanelBeh.ShowCashScroll(heroBeh_Real.Cash - msg.CostCash, msg.CurCash);

        heroBeh_tcp.playerInfoPanelBeh.ShowGainCashScroll(heroBeh_tcp.Cash, heroBeh_tcp.Cash - msg.CostCash);
        FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.CostCash,
            heroBeh_Real.playerUIPos, heroBeh_tcp.playerUIPos));

        HeroBeh heroBeh = FightModule.Instance().GetMySelfHeroBeh();
        if (heroBeh_Real == heroBeh) {
        FightModule.Instance().PlaySound (config.Config.Instance ().GetConfigStringValue ("SE0027"));
        }
        if (heroBeh_tcp == heroBeh) {
        FightModule.Instance().PlaySound (config.Config.Instance ().GetConfigStringValue ("SE0026"));
        }

        // The sold tile set, current cash and asset are passed on from the message, not recomputed
        // here.
        heroBeh_Real.PayTollBySaleTile(msg.SoldTileIndexSet, msg.CostCash, 
            msg.CurCash, msg.CurAsset, heroBeh_tcp);

        HandleDone();
    }
}
