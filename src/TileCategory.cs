/// <summary>
/// Except marks for HeroBeh.GetHoldTiles, by the kind of tiles wanted.
/// </summary>
public static class TileCategory
{
    /// <summary>
    /// Every held tile, area and scenic ones alike (HeroBeh.NoExceptMark).
    /// </summary>
    public const int Land = HeroBeh.NoExceptMark;
}
