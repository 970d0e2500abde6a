namespace zillionaire.module.shop
{
    //进入的界面
    public enum Enter
    {
        /// <summary>
        /// Null marks no screen, as the last member.
        /// </summary>
        Clover,   //体力
        Gold,     //金币
        Diamond,  //钻石
        HeroCard, //英雄卡
        Null,
    }

    //购买类型
    public enum BuyType
    {
        /// <summary>
        /// Same members and order as Enter, so values line up one to one.
        /// </summary>
        Clover,
        Gold,
        Diamond,
        HeroCard,
        Null,
    }

    //购买成功后的返回界面类型
    public enum ReturnType
    {
        /// <summary>
        /// Null means no screen to return to.
        /// </summary>
        HeroStrengthen, //英雄强化
        BuyItem,        //道具
        FirstCharge,    //首冲
        HeroEmbed,      //镶嵌英雄
        Null,
    }

    /// <summary>
    /// Callback run when leaving the shop.
    /// </summary>
    public delegate void ShopBack();
}
