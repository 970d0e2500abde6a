/*
 * Picks the hero sorting order for a chance tile from the board zone holding the tile, with the
 * destination tip 5 below it and the black hole 10 below it.
 */
using protocol;

// 机会地块
public class ChanceTileBeh : AbsTileBeh
{
    public tk2dSprite iconSprite;

    public override int GetHeroSortInLayer()
    {
        // Integer division puts each run of 8 tile indices in one zone; for example, index 19
        // gives zone 2, which is then matched against the TileZone values cast to int.
        int tileZoneIndex = tileIndex / 8;
        switch (tileZoneIndex)
        {
            case (int)TileZone.BottomLeft:
                return 600;
            case (int)TileZone.BottomRight:
                return 600;
            case (int)TileZone.TopRight:
                return 1000;
            default:
                // In any other zone, the hero draws just above this tile's icon.
                return iconSprite.SortingOrder + 1;
        }
    }

    public override int GetDestinationTipSortOrder()
    {
        return GetHeroSortInLayer() - 5;
    }

    public override int GetBlackHoleSortInLayer()
    {
        return GetHeroSortInLayer() - 10;
    }
}
