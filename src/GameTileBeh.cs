/*
 * Sets hero sorting on a game tile to 1000, the destination tip to 995 and the black hole to 990.
 */
using protocol;

// 游戏地块
public class GameTileBeh : AbsTileBeh
{
    public tk2dSprite iconSprite;

    public override int GetHeroSortInLayer()
    {
        return 1000;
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
