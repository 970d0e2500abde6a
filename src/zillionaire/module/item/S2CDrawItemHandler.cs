/*
 * Applies a draw-item response. On OK it stores the new diamond count, cheap-draw money and item
 * in the data module and records the item id as newly obtained. For free draws it starts the draw
 * cooldown, and it refreshes the item window if one is current. On REMAINING_CD it only records
 * the server's remaining seconds, and other result codes are ignored.
 */
using protocol;
using UnityEngine;
using zillionaire.module.item;

namespace zillionaire.module.item
{
    public class S2CDrawItemHandler : IMessageHandler
    {
        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage rcvMsg = (ReceiverMessage)Message;
            S2CDrawItem recvdItem = (S2CDrawItem)rcvMsg.Base;

            switch (recvdItem.Result)
            {
                case ResponseCode.OK: //success
                    DataModule.Instance().MySelfDAO.Diamond = recvdItem.Diamond;
                    DataModule.Instance().MyItemDAO.AddItem(recvdItem.Item);
                    DataModule.Instance().MySelfDAO.CheapDrawMoney = recvdItem.CheapDrawMoney;
                    ItemModule.Instance().NewGetItemList.Add(recvdItem.Item.Id);
                    //if need init cd, init cd
                    if (ItemModule.Instance().DrawFree && ItemModule.Instance().DrawItemType != 0)
                    {
                        DataModule.Instance().MyItemDAO.RemainCd(ItemModule.Instance().DrawItemType, GetCDTime((DrawItemType)ItemModule.Instance().DrawItemType));
                    }

                    UIItemScript obj = WindowManagerBeh.Instance().GetCurrentUIWindow<UIItemScript>();
                    if (obj != null)
                    {
                        obj.DrawItemRsp(recvdItem.Item);
                        obj.bottomAddScript.UpdateBottom();

                        obj.SetDrawFirstPrice(); 
                    }

                    break;
                // Here the server supplies LeftSeconds directly instead of a configured length.
                case ResponseCode.REMAINING_CD:
                    DataModule.Instance().MyItemDAO.RemainCd(ItemModule.Instance().DrawItemType, recvdItem.LeftSeconds);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Turns the configured cooldown for a draw type into seconds by multiplying it by 60, so a
        /// setting of 10 gives 600. Unlisted types give 0.
        /// </summary>
        private long GetCDTime(DrawItemType type)
        {
            switch (type)
            {
                case DrawItemType.Cheap:
                    return config.Config.Instance().GetConfigIntValue("CheapDrawCD") * 60;

                case DrawItemType.Medium:
                    return config.Config.Instance().GetConfigIntValue("MediumDrawCD") * 60;
                    
                case DrawItemType.Expensive:
                    return config.Config.Instance().GetConfigIntValue("ExpensiveDrawCD") * 60;

                default:
                    return 0;
            }
        }

    }
}
