/*
 * Shows on the card panel which card a given player took, then ends the handler.
 */
using UnityEngine;
using protocol;

public class FightChooseCardHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChooseCard message = (S2CChooseCard)revMessage.Base;

        FightChooseCardPanelBeh chooseCard = GetUIFightSceneBeh().chooseCardPanelBeh;

        chooseCard.ChooseCard(message.CardIndex, message.PlayerIndex);
        HandleDone();
    }
}
