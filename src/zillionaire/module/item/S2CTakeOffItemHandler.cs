/*
 * Applies an unequip response using ItemModule.DropId rather than data from the message. The item
 * data module unequips that item, then the item window, if current, updates and redraws its bottom
 * bar.
 */
using protocol;
using UnityEngine;
using zillionaire.module.item;

namespace zillionaire.module.item
{
    public class S2CTakeOffItemHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rcvMsg = (ReceiverMessage)Message;
            S2CTakeOffItem recvdItem = (S2CTakeOffItem)rcvMsg.Base;

            DataModule.Instance().MyItemDAO.TakeOffItem(ItemModule.Instance().DropId);

            UIItemScript obj = WindowManagerBeh.Instance().GetCurrentUIWindow<UIItemScript>();
            if (obj != null)
            {
                obj.DropOffRsp(ItemModule.Instance().DropId);
                obj.bottomAddScript.UpdateBottom();
            }
        }
    }
}
