/// <summary>
/// Rewards a hero for passing the start point. It adds a ring, scrolls the reward and flies it to
/// the player's UI, plays the start-point sound, and credits the reward. The scroll bounds are read
/// before GainRingReward is called.
/// </summary>
public class FightPassByStartPointHandler : AbsPreFightMessageHandler
{
    public FightPassByStartPointHandler()
    {

    }

    public override void PrehandleFightMessage (ReceiverMessage revMsg)
    {
        var msg = (protocol.S2CPassByStartPoint)revMsg.Base;

        HeroBeh heroBeh = FightModule.Instance().GetHeroBeh(msg.PlayerIndex);
        heroBeh.AddRing ();

        heroBeh.playerInfoPanelBeh.ShowGainCashScroll(heroBeh.Cash, heroBeh.Cash + msg.RewardCash);
        FlyCashPoolBeh.Instance().Fly(new FlyCashData(msg.RewardCash,
                                       protocol.PlayerEnum.None, heroBeh.playerUIPos));

        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.StartPoint);
        heroBeh.GainRingReward(msg.RewardCash);
    }

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        // Handling reuses the whole prehandle step, then finishes at once.
        PrehandleFightMessage (revMessage);

        HandleDone();
    }
}
