/*
 * Handles the reply to sending a gift. It only tells the shop window that the gift was sent, if
 * that window is current; no player data changes here.
 */
using UnityEngine;
using protocol;
using  zillionaire.module.shop;
namespace zillionaire.module.main
{
    public class S2CSendGiftHandler : IMessageHandler
    {

        public S2CSendGiftHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {

            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CSendGift rsp = (S2CSendGift)receiverMessage.Base;

            UIShopScript UIScript = WindowManagerBeh.Instance().GetCurrentUIWindow<UIShopScript>();
            if (UIScript != null)
            {
                UIScript.SendGiftRsp();
            }
        }
    }
}
