/*
 * Plays the tax effect and sound when a tax is paid on this tile, with hero sorting at 1000, the
 * destination tip at 995 and the black hole at 990.
 */
using protocol;

// 税点地块
public class TaxTileBeh : AbsTileBeh
{
    public tk2dSprite iconSprite;

    // 地块缴税
    public void OnTax()
    {
        FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.Tax, transform);
        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.PayTax);
    }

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
