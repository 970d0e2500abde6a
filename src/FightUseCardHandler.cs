/*
 * Shows a played card. The hero's use-card step runs, then each listed tile plays the card's
 * effect if the server sent target tiles and the card config names a Gfx.
 */
using config;
using sound;

using UnityEngine;

public class FightUseCardHandler : AbsFightMessageHandler
{
    public FightUseCardHandler()
    {
    }

    override public void HandleFightMessage(ReceiverMessage revMessage)
    {
        protocol.S2CUseCard resp = (protocol.S2CUseCard)revMessage.Base;
        HeroBeh hero = FightModule.Instance().GetHeroBeh(resp.PlayerIndex);
        hero.UseCard();

        FightingCardConfig card = Config.Instance().GetFightingCardConfig(resp.CardId);
        // A card with an empty Gfx shows no tile effects even when tiles are listed.
        if (resp.__isset.tileIndexList && !string.IsNullOrEmpty(card.Gfx))
        {
            for (int i = 0; i < resp.TileIndexList.Count; ++i)
            {
                GetTileLayerBeh().GetTileBeh(resp.TileIndexList[i]).OnCardGFX(resp.CardId);
            }
        }
        HandleDone();
    }
}
