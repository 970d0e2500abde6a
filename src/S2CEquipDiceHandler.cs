/*
 * Casts an incoming message to ReceiverMessage and reads its payload as an S2CEquipDice response.
 */
using UnityEngine;
using protocol;
using zillionaire.common;
using zillionaire.ui.dice;

public class S2CEquipDiceHandler : IMessageHandler {
    public void HandleMessage(AbsMessage Message)
    {
      ReceiverMessage receiverMessage = Message as ReceiverMessage;
      S2CEquipDice response = receiverMessage.Base as S2CEquipDice;        
    }
}
