/*
 * Shows a jail effect and plays a sound when a hero steps in or is placed here airborne. A counter
 * of effect requests decides when the effect is removed on step-out. Steps that happen on the
 * black hole entrance tile are ignored.
 */
using protocol;
using UnityEngine;

// 监牢地块
public class PrisonTileBeh : AbsTileBeh
{
    public tk2dSprite iconSprite;

    private GameObject gfxGO;

    /// <summary>
    /// Counts the effect creations not yet matched by a step-out. The effect is destroyed only when
    /// the count falls back to zero.
    /// </summary>
    private int count;

    public override void OnStepIn()
    {
        if (FightModule.Instance().BlackHoleEnterTileIndex != tileIndex)
        {
            CreatePrisonGFX();
        }
    }

    public override void OnStepOut()
    {
        if (FightModule.Instance().BlackHoleEnterTileIndex != tileIndex)
        {
            DestroyPrisonGFX();
        }
    }

    /// <summary>
    /// Unlike a step-in, an airborne arrival creates the effect even when this tile is the black
    /// hole entrance.
    /// </summary>
    public override void OnAirBorn()
    {
        CreatePrisonGFX();
    }

    private void DestroyPrisonGFX()
    {
        // If two heroes step in, the count is 2. When the first leaves, the count drops to 1 and
        // the effect stays; when the second leaves, the count drops to 0 and the effect is
        // destroyed.
        --count;
        if (gfxGO != null && count == 0)
        {
            Destroy(gfxGO);
        }
    }

    /// <summary>
    /// Only one effect object exists at a time. A new request replaces the old effect but still
    /// raises the count.
    /// </summary>
    private void CreatePrisonGFX()
    {
        if (gfxGO != null)
        {
            Destroy(gfxGO);
        }

        gfxGO = FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.Jail, transform);
        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.StepIntoDesert);
        ++count;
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
