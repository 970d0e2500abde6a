/*
 * Shows a fight chat entry from the server in the fight scene for the sending player and chat
 * config id, then logs both. It implements IMessageHandler directly, so it has no HandleDone step.
 */
using UnityEngine;
using protocol;

public class FightChatHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage receiverMessage = (ReceiverMessage)message;
        S2CFightChat fightChat = (S2CFightChat)receiverMessage.Base;

        
        UIFightSceneBeh fightSceneBeh = UIFightSceneBeh.Instance();

        fightSceneBeh.ShowChat(fightChat.PlayerIndex, fightChat.ConfigId);

        LogModule.Log(fightChat.PlayerIndex + " " + fightChat.ConfigId);
    }
}
