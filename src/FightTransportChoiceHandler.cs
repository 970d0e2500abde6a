/*
 * Runs a transport choice. Every client shows the chooser's operate bubble, but only the local
 * player's client waits for input: it raises the reachable tiles and opens a panel. A tile click
 * sends Transport with that tile and cancel sends Transport(-1), and both paths call HandleDone,
 * so the handler stays open until the player answers.
 */
using config;
using sound;

public class FightTransportChoiceHandler : AbsFightMessageHandler
{
    public FightTransportChoiceHandler()
    {
    }

    override public void HandleFightMessage(ReceiverMessage revMessage)
    {
        protocol.S2CTransportChoice resp = (protocol.S2CTransportChoice)revMessage.Base;
        HeroBeh hero = FightModule.Instance().GetCurSelectedHeroBeh(resp.PlayerIndex);
        hero.Operate(new HeroOperateData(Config.GetTranslateDescription("TLX10001"), 15));

        // Other players' choices need no local input, so the handler completes at once.
        if(resp.PlayerIndex != FightModule.Instance().MyPlayerIndex)
        {
            HandleDone();
        }
        else
        {
            FightModule.Instance().UpAllTransportableTiles(OnTileClickDelegate);
            
            var cfg = FightModule.Instance().FightMapConf;
            GetUIFightSceneBeh().tileUIPanelBeh.Show(Config.GetTranslateDescription(cfg.TransmitSecondPanelTitle),
                                                 Config.GetTranslateDescription(cfg.TransmitSecondPanelContent),
                                                 Config.GetTranslateDescription(cfg.TransmitSecondPanelDescription),
                                                 OnCancelDelegate, true);
        }
    }

    private void OnTileClickDelegate(int tileIndex)
    {
        // The chosen tile is highlighted before the request is sent.
        GetTileLayerBeh().ShowSelectedTile(tileIndex);
        FightModule.Instance().Transport(tileIndex);
        HandleDone();
    }

    private void OnCancelDelegate()
    {
        // Cancel reports -1 instead of a tile index.
        FightModule.Instance().Transport(-1);
        HandleDone();
    }
}
