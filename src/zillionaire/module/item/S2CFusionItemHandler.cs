/*
 * Applies a strengthen (fusion) result. It stores the new gold and passes the server's exp and
 * level to MyItemDAO. The item window then animates the result from ItemModule's pending
 * selection, and that selection is cleared afterwards.
 */
using protocol;
using UnityEngine;
using zillionaire.module.item;

namespace zillionaire.module.item
{
    public class S2CFusionItemHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rcvMsg = (ReceiverMessage)Message;
            S2CFusionItem recvdItem = (S2CFusionItem)rcvMsg.Base;

            DataModule.Instance().MySelfDAO.Gold = recvdItem.Gold;
            DataModule.Instance().MyItemDAO.FusionRsp(recvdItem.Exp, recvdItem.Level);
            UIItemScript obj = WindowManagerBeh.Instance().GetCurrentUIWindow<UIItemScript>();
            if (obj != null)
            {
                obj.FusionRsp(ItemModule.Instance().StrengthenAddList,ItemModule.Instance().StrengthenMain);
                obj.bottomAddScript.UpdateBottom();
            }
            // Clearing runs after FusionRsp so the window still sees the consumed items. The
            // StrengthenAdd slots are blanked rather than resized.
            ItemModule.Instance().StrengthenAddList.Clear();
            for (int i = 0; i < ItemModule.Instance().StrengthenAdd.Length; i++)
            {
                ItemModule.Instance().StrengthenAdd[i] = string.Empty;
            }
        }

        /// <summary>
        /// Does the same UI update and clearing as HandleMessage, but leaves gold, item data and
        /// the bottom bar untouched.
        /// </summary>
        public void Rsp()
        {
            UIItemScript obj = WindowManagerBeh.Instance().GetCurrentUIWindow<UIItemScript>();
            if (obj != null)
            {
                obj.FusionRsp(ItemModule.Instance().StrengthenAddList, ItemModule.Instance().StrengthenMain);
            }
            ItemModule.Instance().StrengthenAddList.Clear();
            for (int i = 0; i < ItemModule.Instance().StrengthenAdd.Length; i++)
            {
                ItemModule.Instance().StrengthenAdd[i] = string.Empty;
            }
        }

    }
}
