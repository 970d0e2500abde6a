/*
 * Applies a sell response. It stores the new gold, removes the items listed in
 * ItemModule.SaleIdList from the item data and from the window, then empties that list.
 */
using protocol;
using UnityEngine;
using zillionaire.uicommon;
using zillionaire.module.item;

namespace zillionaire.module.item
{
    public class S2CSellItemHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rcvMsg = (ReceiverMessage)Message;
            S2CSellItem recvdItem = (S2CSellItem)rcvMsg.Base;

            DataModule.Instance().MySelfDAO.Gold = recvdItem.Gold;
            DataModule.Instance().MyItemDAO.RemoveItem(ItemModule.Instance().SaleIdList);
            UIItemScript obj = WindowManagerBeh.Instance().GetCurrentUIWindow<UIItemScript>();
            if (obj != null)
            {
                obj.SaleRsp(ItemModule.Instance().SaleIdList);
                obj.bottomAddScript.UpdateBottom();
            }

            // This must stay last, because RemoveItem and SaleRsp both read SaleIdList.
            ItemModule.Instance().SaleIdList.Clear();
        }
    }
}
