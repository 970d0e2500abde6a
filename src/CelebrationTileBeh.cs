/*
 * Plays an entry effect and a sound when a hero steps onto this tile, unless the tile is the black
 * hole entrance. It fixes hero sorting at 750, with the destination tip at 745 and the black hole
 * at 740.
 */
using protocol;

// 庆典地块
public class CelebrationTileBeh : AbsTileBeh
{
    public tk2dSprite iconSprite;

    public override void OnStepIn()
    {
        // When the tile is the black hole entrance, the entry effect and sound are skipped.
        if (FightModule.Instance().BlackHoleEnterTileIndex != tileIndex)
        {
            FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.EnterOlympic, transform);

            FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.OlympicSound);
        }
    }

    public override int GetHeroSortInLayer()
    {
        return 750;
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
