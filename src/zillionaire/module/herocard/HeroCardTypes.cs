namespace zillionaire.module.herocard
{
    /// <summary>
    /// Pairs a hero id with its name.
    /// </summary>
    public struct SortHeroClass
    {
        public string Id;
        public string Name;
    }

    /// <summary>
    /// Embedding state of a hero; Embed is 0.
    /// </summary>
    public enum EmbedHero
    {
        Embed, //已经镶嵌  
        UnEmbed, //可以镶嵌 未镶嵌
        NotHave,  //副英雄不满足要求
    }

    //点击类型
    public enum CardTag
    {
        Equip,  //装备 可佩戴
        Fusion,  //上阵英雄 列表 不用检测 直接选择
        Embed,   //镶嵌英雄 所有英雄
    }

}
