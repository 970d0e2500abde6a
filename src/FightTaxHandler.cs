/*
 * Handles the server's tax notice. A zero tax just finishes; otherwise the tax tile reacts, the
 * player's cash display scrolls, coins fly, the tax is deducted and a star-map reward panel opens
 * if one exists.
 */
using config;
using sound;

public class FightTaxHandler : AbsFightMessageHandler
{
    public FightTaxHandler()
    {
    }

    override public void HandleFightMessage(ReceiverMessage revMessage)
    {
        protocol.S2CTax resp = (protocol.S2CTax)revMessage.Base;
        if (resp.Tax == 0)
        {
            HandleDone();
        }
        else
        {
            HeroBeh hero = FightModule.Instance().GetCurSelectedHeroBeh(resp.PlayerIndex);
            // The hero's current tile is cast to TaxTileBeh, so the hero must be standing on a tax
            // tile.
            TaxTileBeh tile = (TaxTileBeh)GetTileLayerBeh().GetTileBeh(hero.CurTileIndex);
            tile.OnTax();

            // The effects start before PayTax, so they read the cash as it stood before the
            // deduction.
            hero.playerInfoPanelBeh.ShowPayCashSroll(hero.Cash, hero.Cash + (int)resp.Tax);

            FlyCashPoolBeh.Instance().Fly(new FlyCashData((int)(resp.Tax), hero.playerUIPos, protocol.PlayerEnum.None));

            hero.PayTax(resp.Tax);

            if (StarMapBeh.Instance() != null)
            {
                StarMapBeh.Instance().taxReward.Show();
            }
            HandleDone();
        }
    }
}
