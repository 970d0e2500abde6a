using System.Collections.Generic;
using protocol;
using config;

namespace zillionaire.module.shop
{
    /// <summary>
    /// Singleton for the shop: remembers which panel to open and what is being bought, and sends
    /// the buy and gift requests. The reply handlers are registered once, when the instance is
    /// first created.
    /// </summary>
    public class ShopModule
    {
        /// <summary>
        /// Set before the shop window opens; GoShopMain jumps to the matching panel.
        /// </summary>
        private Enter funEnter = Enter.Null;

        /// <summary>
        /// Where the caller wants to go back to after buying.
        /// </summary>
        private ReturnType returnFunc = ReturnType.Null;

        /// <summary>
        /// Set when a purchase is confirmed, so the reply can play the matching animation.
        /// </summary>
        private BuyType buyShopType = BuyType.Null;

        private string buyDiamondId = string.Empty;

        private string giftSendFriendId = string.Empty;

        /// <summary>
        /// Mall id of the last hero card purchase, kept for the reply.
        /// </summary>
        private string buyHeroId = string.Empty;

        /// <summary>
        /// Diamond items built by the shop window, keyed by mall id.
        /// </summary>
        private Dictionary<string, ShopItemScript> diamondItemDic = new Dictionary<string, ShopItemScript>();

        /// <summary>
        /// 构造函数，注册商城相关的同步协议
        /// </summary>
        private ShopModule()
        {
            // S2CSendGift is answered by the S2CSendGiftHandler that MainModule registers.
            Logic.Instance().Register<S2CBuyShop>(new S2CBuyShopHandler());
            Logic.Instance().Register<S2CBuyHero>(new S2CBuyHeroHandler());
        }

        private static ShopModule inst = null;

        public static ShopModule Instance()
        {
            // Lazy creation with no locking, so it must only be called from one thread.
            if (inst == null)
            {
                inst = new ShopModule();
            }
            return inst;
        }

        public Enter FunEnter
        {
            get { return funEnter; }
            set { funEnter = value; }
        }

        public ReturnType ReturnFunc
        {
            get { return returnFunc; }
            set { returnFunc = value; }
        }

        public BuyType BuyShopType
        {
            get { return buyShopType; }
            set { buyShopType = value; }
        }

        public string BuyDiamondId
        {
            get { return buyDiamondId; }
            set { buyDiamondId = value; }
        }

        public string GiftSendFriendId
        {
            get { return giftSendFriendId; }
            set { giftSendFriendId = value; }
        }

        public Dictionary<string, ShopItemScript> DiamondItemDic
        {
            get { return diamondItemDic; }
        }

        public void ClearDiamondItemDic()
        {
            diamondItemDic.Clear();
        }

        /// <summary>
        /// 进入金币购买
        /// </summary>
        /// <param name="isPush">true: open the shop window; false: the shop is already showing</param>
        public void EnterGold(bool isPush)
        {
            FunEnter = Enter.Gold;
            EnterShop(isPush);
        }

        /// <summary>
        /// 进入钻石购买
        /// </summary>
        public void EnterDiamond(bool isPush)
        {
            FunEnter = Enter.Diamond;
            EnterShop(isPush);
        }

        /// <summary>
        /// 进入四叶草购买
        /// </summary>
        public void EnterClover(bool isPush)
        {
            FunEnter = Enter.Clover;
            EnterShop(isPush);
        }

        /// <summary>
        /// 进入英雄卡购买
        /// </summary>
        public void EnterHeroCard(bool isPush)
        {
            FunEnter = Enter.HeroCard;
            EnterShop(isPush);
        }

        /// <summary>
        /// Pushing the shop window runs its OnMonoEnable, which opens the FunEnter panel. From inside
        /// the shop the open sub-panel is closed and the FunEnter panel is shown in its place.
        /// </summary>
        private void EnterShop(bool isPush)
        {
            UIShopScript shop = null;
            if (!isPush)
            {
                shop = WindowManagerBeh.Instance().GetCurrentUIWindow<UIShopScript>();
            }
            if (shop == null)
            {
                WindowManagerBeh.Instance().PushWindow(Window.SHOP);
                return;
            }

            shop.BuyCardPanel.SetActive(false);
            shop.BuyCloverPanel.SetActive(false);
            shop.BuyDiamondPanel.SetActive(false);
            shop.BuyGoldPanel.SetActive(false);
            shop.MaxCardPanel.SetActive(false);
            switch (FunEnter)
            {
                case Enter.Clover:
                    shop.BuyCloverJumpListener();
                    break;
                case Enter.Gold:
                    shop.BuyGoldJumpListener();
                    break;
                case Enter.Diamond:
                    shop.BuyDiamondJumpListener();
                    break;
                case Enter.HeroCard:
                    shop.BuyCardJumpListener();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 判断钱是否足够购买。Items paid with real money (MONEY) are always allowed here.
        /// </summary>
        public bool CanBuy(string id)
        {
            MallConfig mallConfig = Config.Instance().GetMallConfig(id);
            switch (mallConfig.ConsumeType)
            {
                case "GOLD":
                    return DataModule.Instance().MySelfDAO.Gold >= mallConfig.ConsumeNumber;
                case "DIAMOND":
                    return DataModule.Instance().MySelfDAO.Diamond >= mallConfig.ConsumeNumber;
                default:
                    return true;
            }
        }

        /// <summary>
        /// A hero card pack paid with diamonds opens as a card box; one paid with gold opens as a
        /// card bag.
        /// </summary>
        public bool IsBuyCardBox()
        {
            if (buyHeroId.Equals(string.Empty))
            {
                return false;
            }
            return Config.Instance().GetMallConfig(buyHeroId).ConsumeType.Equals("DIAMOND");
        }

        /// <summary>
        /// 购买金币，四叶草请求
        /// </summary>
        public void BuyShopReq(string id)
        {
            C2SBuyShop req = new C2SBuyShop();
            req.ShopId = id;
            Net.Instance().SendChannelMessage(req, C2SBuyShop.GetProtocolType(), typeof(S2CBuyShop));
        }

        /// <summary>
        /// 购买英雄卡请求
        /// </summary>
        public void BuyHeroReq(string id)
        {
            C2SBuyHero req = new C2SBuyHero();
            req.ShopId = id;
            buyHeroId = id;
            Net.Instance().SendChannelMessage(req, C2SBuyHero.GetProtocolType(), typeof(S2CBuyHero));
        }

        /// <summary>
        /// 赠送钻石给好友
        /// </summary>
        /// <param name="friendId">好友id</param>
        /// <param name="diamond">赠送的钻石数量</param>
        /// <param name="message">留言</param>
        public void SendGiftReq(string friendId, int diamond, string message)
        {
            C2SSendGift req = new C2SSendGift();
            req.FriendId = friendId;
            req.Diamond = diamond;
            req.Message = message;
            GiftSendFriendId = friendId;
            Net.Instance().SendChannelMessage(req, C2SSendGift.GetProtocolType(), typeof(S2CSendGift));
        }
    }
}
