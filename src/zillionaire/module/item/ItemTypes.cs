namespace zillionaire.module.item
{
    /// <summary>
    /// Equip is 0, Buy is 1.
    /// </summary>
    public enum ItemTag
    {
        Equip,
        Buy,
    }

    /// <summary>
    /// NORMAL is 0, so it is the default state.
    /// </summary>
    internal enum ItemClickStatus
    {
        NORMAL,  //没颜色背景不可点击 从上面框框拿掉道具进入此状态
        SALE,    //选中 使用 查看 或者出售
    }

    //装备可以拖动效果
    internal enum EquipGridStatus
    {
        NORMAL,
        EQUIP,
    }

}
