/*
 * Manages a scenic build tile's ownership effect. The effect is created once, when the tile is
 * built or its level is updated, and kept in a field so later calls neither duplicate it nor leak
 * it. DestroyEffect removes it. Disabling touch tints the effect grey along with the base
 * behaviour. ShowDescription opens the scenic panel with the owner, or None when the tile has no
 * owner.
 */
using protocol;
using Thrift.Collections;
using UnityEngine;

// 风景地块
public class ScenicBuildTileBeh : AbsBuildTileBeh
{
    /// <summary>
    /// Holds the single ownership effect instance. A null value means no effect exists yet, which
    /// lets BuildEffect and UpdateLevel create one.
    /// </summary>
    private GameObject holdGFXGO;

    public override void BuildEffect()
    {
        FightModule fightModule = FightModule.Instance();

        // 播放持有特效

        if (holdGFXGO == null)
        {
            // Passing the tile index lets FightModule place the effect for this particular tile.
            holdGFXGO = fightModule.PlayGFXWithTileIndex(fightModule.FightMapEffectConf.HoldScenic, transform, tileIndex);
        }
    }

    public override void DestroyEffect()
    {
        if (holdGFXGO != null)
        {
            GameObject.Destroy(holdGFXGO);
            // The field is cleared so the next BuildEffect or UpdateLevel creates a fresh effect.
            holdGFXGO = null;
        }
    }

    public override void ShowDescription()
    {
        FightScenicTilePanelBeh fightScenicTilePanelBeh = GetUIFightScene().scenicTilePanelBeh;

        PlayerEnum ownerPlayerIndex = PlayerEnum.None;
        // With no host, the panel receives PlayerEnum.None as the owner.
        if (hostBeh != null)
        {
            ownerPlayerIndex = hostBeh.PlayerIndex;
        }

        fightScenicTilePanelBeh.Show(tileIndex, ownerPlayerIndex, fightingPointConfig, GetToll());
    }

    public override void UpdateLevel(HeroBeh host, THashSet<BuildLevel> buildLevelSet)
    {
        // The base level update runs first, and only then is the ownership effect ensured. This
        // also covers tiles restored as owned at fight start.
        base.UpdateLevel(host, buildLevelSet);

        FightModule fightModule = FightModule.Instance();
        if (holdGFXGO == null)
        {
            holdGFXGO = fightModule.PlayGFXWithTileIndex(fightModule.FightMapEffectConf.HoldScenic, transform, tileIndex);
        }
    }

    public override void SetTouchEnable(bool enable)
    {
        base.SetTouchEnable(enable);

        if (holdGFXGO != null)
        {
            // The effect's sprites are tinted separately here: white when touch is enabled, grey
            // when it is disabled.
            tk2dSprite[] spriteArr = holdGFXGO.transform.GetComponentsInChildren<tk2dSprite>();
            foreach (tk2dSprite tmpSprite in spriteArr)
            {
                tmpSprite.color = enable ? Color.white : Color.gray;
            }
        }
    }

    public override tk2dSprite[] ChildSpriteArr
    {
        get
        {
            // This is collected anew on each access, and GetComponentsInChildren without arguments
            // returns only active sprites.
            return gameObject.GetComponentsInChildren<tk2dSprite>();
        }
    }

    public override tk2dTextMesh[] ChildTextArr
    {
        get
        {
            return gameObject.GetComponentsInChildren<tk2dTextMesh>();
        }
    }
}
