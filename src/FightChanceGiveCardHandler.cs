/*
 * Applies the result of a card offer. The hero gains the card only when the message says it was
 * accepted, and HandleDone runs either way.
 */
using protocol;
using UnityEngine;

public class FightChanceGiveCardHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceGiveCard message = (S2CChanceGiveCard)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PlayerIndex);

        if (message.Accepted)
        {
            heroBeh.GainCard(message.CardID);
        }

        HandleDone();
    }
}
