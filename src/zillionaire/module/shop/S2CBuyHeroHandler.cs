using UnityEngine;
using protocol;

namespace zillionaire.module.shop
{
    /// <summary>
    /// Applies a hero card purchase: balances from the server, the new heroes added to the hero
    /// store, then the shop opens the pack.
    /// </summary>
    public class S2CBuyHeroHandler : IMessageHandler
    {
        public S2CBuyHeroHandler()
        {
        }

        public void HandleMessage(AbsMessage Message)
        {
            ReceiverMessage receiverMessage = (ReceiverMessage)Message;
            S2CBuyHero rsp = (S2CBuyHero)receiverMessage.Base;
            UIShopScript uiShop = WindowManagerBeh.Instance().GetCurrentUIWindow<UIShopScript>();

            switch (rsp.Result)
            {
                case ResponseCode.OK:
                    DataModule.Instance().MySelfDAO.Gold = rsp.Gold;
                    DataModule.Instance().MySelfDAO.Diamond = rsp.Diamond;
                    foreach (HeroDTO hero in rsp.Heros)
                    {
                        DataModule.Instance().MyHeroDAO.AddHero(hero);
                    }
                    if (uiShop != null)
                    {
                        uiShop.BuyCardSuccess(rsp.Heros);
                        uiShop.UpdateBottomAfterAnim();
                    }
                    break;
                default:
                    LogModule.Log("S2CBuyHeroHandler Error " + rsp.Result);
                    if (uiShop != null)
                    {
                        // Nothing opens, so the mask set when the purchase was confirmed is removed.
                        uiShop.MaskPanel.SetActive(false);
                    }
                    break;
            }
        }
    }
}
