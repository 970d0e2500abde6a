using UnityEngine;
using protocol;

namespace zillionaire.module.shop
{
    /// <summary>
    /// Applies a gold or clover purchase: the balances come from the server, then the shop plays
    /// the purchase effect and refreshes its bottom bar after it.
    /// </summary>
    public class S2CBuyShopHandler : IMessageHandler
    {
        public S2CBuyShopHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CBuyShop rsp = (S2CBuyShop)receiverMessage.Base;
            UIShopScript uiShop = WindowManagerBeh.Instance().GetCurrentUIWindow<UIShopScript>();

            switch (rsp.Result)
            {
                case ResponseCode.OK:
                    DataModule.Instance().MySelfDAO.Gold = rsp.Gold;
                    DataModule.Instance().MySelfDAO.Diamond = rsp.Diamond;
                    DataModule.Instance().MySelfDAO.Clover = rsp.Clover;
                    if (uiShop != null)
                    {
                        // The effect's own timer removes the input mask again.
                        uiShop.PlayAnim(ShopModule.Instance().BuyShopType);
                        uiShop.UpdateBottomAfterAnim();
                    }
                    break;
                default:
                    LogModule.Log("S2CBuyShopHandler Error " + rsp.Result);
                    if (uiShop != null)
                    {
                        // No effect plays, so the mask set when the purchase was confirmed is
                        // removed here.
                        uiShop.MaskPanel.SetActive(false);
                    }
                    break;
            }
        }
    }
}
