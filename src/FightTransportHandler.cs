/*
 * Plays a transport result. When the server sent both cost and distance, the transport tile
 * animates, the cash is charged with scroll and coin effects, and the hero moves; otherwise the
 * handler finishes at once.
 */
using config;
using sound;

public class FightTransportHandler : AbsFightMessageHandler
{
    public FightTransportHandler()
    {
    }

    override public void HandleFightMessage(ReceiverMessage revMessage)
    {
        protocol.S2CTransport resp = (protocol.S2CTransport)revMessage.Base;
        HeroBeh hero = FightModule.Instance().GetCurSelectedHeroBeh(resp.PlayerIndex);
        // The __isset flags show which fields the server actually sent, so both must be present.
        if (resp.__isset.cashCost && resp.__isset.distance)
        {
            TransportTileBeh tile = (TransportTileBeh)GetTileLayerBeh().GetTileBeh(hero.CurTileIndex);
            tile.OnTransport();

            hero.playerInfoPanelBeh.ShowPayCashSroll(hero.Cash, hero.Cash + (int)resp.CashCost);

            FlyCashPoolBeh.Instance().Fly(new FlyCashData((int)(resp.CashCost), hero.playerUIPos, protocol.PlayerEnum.None));

            hero.PayCash(resp.CashCost);
            // HandleDone is passed as the move's callback rather than called here, so the handler
            // completes only when the move ends.
            hero.Move(resp.Distance, 2.0f, HandleDone);
        }
        else
        {
            HandleDone();
        }
    }
}
