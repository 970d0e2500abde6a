/// <summary>
/// Settles a gamble. With the panel showing, it records the reward and plays the win or loss,
/// finishing when that ends; for a positive reward it also animates the cash gain and credits it.
/// With the panel hidden, it credits the reward and finishes straight away. HandleDone is
/// overridden to reset the round count after the base step.
/// </summary>
public class FightGambleSettlementHandler : AbsFightMessageHandler
{
    public FightGambleSettlementHandler()
    {

    }

    public override void HandleFightMessage (ReceiverMessage revMessage)
    {
        var msg = (protocol.S2CGambleSettlement)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(msg.PlayerIndex);
        if (GetUIFightSceneBeh().gamblePanelBeh.gameObject.activeSelf) {
            AbsFightPanelBeh gambleBeh = GetUIFightSceneBeh().gamblePanelBeh;

            ((BaseFightGambleBeh)gambleBeh).CurWinCash = msg.RewardCash;

            bool isMyself = FightModule.Instance().MyPlayerIndex == msg.PlayerIndex;
            ((BaseFightGambleBeh)gambleBeh).ShowWin(msg.RewardCash > 0, isMyself, HandleDone);

            // On this branch cash is credited only for a positive reward, and the scroll bounds
            // are read from Cash before GainCash is called.
            if (msg.RewardCash > 0) {
                heroBeh.playerInfoPanelBeh.ShowGainCashScroll(heroBeh.Cash, heroBeh.Cash+ msg.RewardCash);
                FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.RewardCash, protocol.PlayerEnum.None, heroBeh.playerUIPos));

                heroBeh.GainCash(msg.RewardCash);
            }
        } else {
            AbsFightPanelBeh gambleBeh = GetUIFightSceneBeh().gamblePanelBeh;

            // 目前赌博的逻辑需要在这里更新玩家的现金
            heroBeh.GainCash(msg.RewardCash);

            HandleDone();
        }
    }

    public override void HandleDone ()
    {
        base.HandleDone ();
        FightModule.Instance()
            .CurGambleCount = 0;
    }
}
