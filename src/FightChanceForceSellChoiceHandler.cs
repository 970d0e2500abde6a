/*
 * Runs the choice step of a chance event that forces an opponent to sell a building. Every player
 * first sees the common chance panel, and for another player's event that is all. For the local
 * player, the panel's callback closes it, raises enemy tiles for a single pick, and shows a second
 * panel whose texts come from the event config. The picked tile, or -1 on cancel, goes to
 * ForceSellBuilding before HandleDone.
 */
using config;
using protocol;
using UnityEngine;

public class FightChanceForceSellChoiceHandler : AbsFightMessageHandler
{
    /// <summary>
    /// Kept from the message so that OnCommonChanceDelegate, which runs after the panel closes, can
    /// look up the event config.
    /// </summary>
    private string eventID;

    // server -> client
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceForceSellChoice message = (S2CChanceForceSellChoice)revMessage.Base;

        eventID = message.EventId;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PlayerIndex);
        heroBeh.Operate(new HeroOperateData(Config.GetTranslateDescription("TPM10001"), 15));

        curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;

        // enemy operate, should show common Chance
        if (message.PlayerIndex != FightModule.Instance().MyPlayerIndex)
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PlayerIndex, message.EventId, HandleDone);
            FightModule.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0022"));
        }

        else  // my operate, should show enemy tiles
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PlayerIndex, message.EventId, OnCommonChanceDelegate);
        }
    }

    private void OnCommonChanceDelegate()
    {
        curOperatePanelBeh.Close();
        FightModule.Instance().UpEnemyTiles(1, OnTileClickDelegate);

        
        FightingEventConfing fightEventConf = Config.Instance().GetFightEventConfig(this.eventID);

        GetUIFightSceneBeh().tileUIPanelBeh.Show(Config.GetTranslateDescription(fightEventConf.ChanceSecondPanelTitle), Config.GetTranslateDescription(fightEventConf.ChanceSecondPanelContent), Config.GetTranslateDescription(fightEventConf.ChanceSecondPanelDescription), OnCancelDelegate, true);
    }

    void OnTileClickDelegate(int tileIndex)
    {
        // Marks the picked tile on the board before the sale request is sent.
        GetTileLayerBeh().ShowSelectedTile(tileIndex);

        FightModule.Instance().ForceSellBuilding(tileIndex);
        HandleDone();
    }

    void OnCancelDelegate()
    {
        FightModule.Instance().ForceSellBuilding(-1);     
        HandleDone();
    }
}
