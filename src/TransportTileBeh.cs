/*
 * A transport tile that shows an enter effect while heroes stand on it, except when it is the
 * black hole's entry tile. A step-in counter keeps the effect alive until the count falls back to
 * zero. OnTransport removes the effect and plays the leave effect and sound. Tips and the black
 * hole are drawn just below the heroes' sorting order of 750.
 */
using config;
using protocol;
using UnityEngine;

public class TransportTileBeh : AbsTileBeh
{
    public tk2dSprite iconSprite;

    public override void OnStepIn()
    {
        if (FightModule.Instance().BlackHoleEnterTileIndex != tileIndex)
        {
            CreateTransportGFX();
        }
    }

    public override void OnStepOut()
    {
        if (FightModule.Instance().BlackHoleEnterTileIndex != tileIndex)
        {
            DestroyTransportGFX();
        }
    }

    public void OnTransport()
    {
        DestroyTransportGFX();
        FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.LeftTransport, transform);
        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.FlyInPlane);
    }

    private GameObject gfxGO = null;
    private int count = 0;

    private void DestroyTransportGFX()
    {
        count--;
        // The effect is destroyed only when the count reaches zero. For example, two step-ins and
        // one step-out leave 1, so the effect stays.
        if (gfxGO != null && count == 0) Destroy(gfxGO);
    }

    private void CreateTransportGFX()
    {
        // A new step-in replaces any effect already shown but still adds one to the count.
        if (gfxGO != null) Destroy(gfxGO);
        gfxGO = FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.EnterTransport, transform);
        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.ArriveAirport);
        count++;
    }

    public override int GetHeroSortInLayer()
    {
        return 750;
    }

    public override int GetDestinationTipSortOrder()
    {
        // Tips draw at 745 and the black hole at 740, both just under heroes at 750.
        return GetHeroSortInLayer() - 5;
    }

    public override int GetBlackHoleSortInLayer()
    {
        return GetHeroSortInLayer() - 10;
    }
}
