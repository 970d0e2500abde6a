/*
 * Runs the choice step of a chance event that swaps buildings between players. Every player sees
 * the common chance panel first; for another player's event, closing it just ends the step. For
 * the local player, its callback starts a two-step pick: first one of the player's own tiles,
 * then, once those tiles have settled back, one enemy tile. The pair goes to ExchangeBuilding, or
 * -1, -1 on cancel, and HandleDone resets the stored own tile.
 */
using config;
using protocol;
using UnityEngine;

public class FightChanceExchangeBuildingChoiceHandler : AbsFightMessageHandler
{
    /// <summary>
    /// Kept from the message so that OnChanceDelegate, which runs later, can read the second
    /// panel's texts from the event config.
    /// </summary>
    private string eventID;
    /// <summary>
    /// Own tile picked in the first step; -1 means no pick, and HandleDone restores it after each
    /// run.
    /// </summary>
    private int mySelectedTileIndex = -1;

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceExchangeBuildingChoice message = (S2CChanceExchangeBuildingChoice)revMessage.Base;

        eventID = message.EventId;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PlayerIndex);
        heroBeh.Operate(new HeroOperateData(Config.GetTranslateDescription("THH10001"), 20));

        curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;
        // enemy exchange, should show common Chance
        if (message.PlayerIndex != FightModule.Instance().MyPlayerIndex)
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PlayerIndex, message.EventId, HandleDone);
            FightModule.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0023"));
        }
        else // my exchange, should show my building and enemy building
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PlayerIndex, message.EventId, OnChanceDelegate);
        }
    }

    private void OnChanceDelegate()
    {
        curOperatePanelBeh.Close();
        FightModule.Instance().UpMyTiles(1, OnMyTileClickDelegate);
        FightingEventConfing fightEventConf = Config.Instance().GetFightEventConfig(this.eventID);

        GetUIFightSceneBeh().tileUIPanelBeh.Show(Config.GetTranslateDescription(fightEventConf.ChanceSecondPanelTitle), Config.GetTranslateDescription(fightEventConf.ChanceSecondPanelContent), Config.GetTranslateDescription(fightEventConf.ChanceSecondPanelDescription), OnCancelDelegate, true);
    }

    void OnMyTileClickDelegate(int tileIndex)
    {
        mySelectedTileIndex = tileIndex;

        // The enemy tiles are raised only after the own tiles have gone back down, through
        // OnMyTilesBackDoneDelegate.
        GetTileLayerBeh().UpBackTiles(OnMyTilesBackDoneDelegate);
    }

    void OnMyTilesBackDoneDelegate()
    {
        FightModule.Instance().UpEnemyTiles(1, OnNotMyTileClickDelegate);
    }

    void OnNotMyTileClickDelegate(int tileIndex)
    {
        // Pairs the own tile stored in OnMyTileClickDelegate with the enemy tile just clicked.
        FightModule.Instance().ExchangeBuilding(mySelectedTileIndex, tileIndex);
        HandleDone();
    }

    void OnCancelDelegate()
    {
        FightModule.Instance().ExchangeBuilding(-1, -1);
        HandleDone();
    }

    public override void HandleDone()
    {
        base.HandleDone();
        mySelectedTileIndex = -1;
    }
}
