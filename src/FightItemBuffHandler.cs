/// <summary>
/// Triggers the message's item on that player's hero, looked up by GetHeroBeh, then finishes at
/// once.
/// </summary>
public class FightItemBuffHandler : AbsFightMessageHandler
{
    public FightItemBuffHandler()
    {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        var msg = (protocol.S2CItemBuff)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance()
            .GetHeroBeh(msg.PlayerIndex);

        heroBeh.TriggerItem(msg.PlayerIndex, msg.ItemConfigId);

        HandleDone();
    }
}
