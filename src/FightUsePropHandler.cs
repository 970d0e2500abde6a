/*
 * Implements IMessageHandler directly rather than the fight handler base. It casts the message,
 * finds the hero and triggers the prop, and never calls HandleDone.
 */
using config;
using sound;

public class FightUsePropHandler : IMessageHandler
{
    public FightUsePropHandler()
    {
    }

    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage revMessage = (ReceiverMessage)message;
        protocol.S2CUsePropNotice resp = (protocol.S2CUsePropNotice)revMessage.Base;

        HeroBeh hero = FightModule.Instance().GetHeroBeh(resp.PlayerIndex);
        hero.TriggerProp(resp.PropId);
    }
}
