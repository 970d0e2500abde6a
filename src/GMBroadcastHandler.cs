/*
 * Handles a GM broadcast message by passing its Info text to the common notification bulletin.
 */
using UnityEngine;
using protocol;

public class GMBroadcastHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage Message)
    {
        ReceiverMessage rcvMsg = (ReceiverMessage)Message;
        GMBroadcast resp = (GMBroadcast)rcvMsg.Base;

        CommonNotificationBeh.Instance().SetBulletin(resp.Info);
    }
}
