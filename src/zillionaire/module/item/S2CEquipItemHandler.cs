/*
 * Applies an equip response using the item id and slot held in ItemModule rather than fields of
 * the message. It then refreshes the item window and its bottom bar if a window is present.
 */
using protocol;
using UnityEngine;
using zillionaire.module.item;

namespace zillionaire.module.item
{
    public class S2CEquipItemHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rcvMsg = (ReceiverMessage)Message;
            S2CEquipItem recvdItem = (S2CEquipItem)rcvMsg.Base;

            // int.Parse throws if EquipItemPos is not numeric.
            DataModule.Instance().MyItemDAO.EquipItem(ItemModule.Instance().EquipItemId, int.Parse(ItemModule.Instance().EquipItemPos));
            UIItemScript obj = WindowManagerBeh.Instance().GetCurrentUIWindow<UIItemScript>();
            if (obj != null)
            {
                obj.EquipItemRsp();
                obj.bottomAddScript.UpdateBottom();
            }
        }

    }
}
