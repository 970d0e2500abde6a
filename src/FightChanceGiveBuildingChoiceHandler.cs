/*
 * Runs the choice step of a chance event in which a player gives one of their buildings to another
 * player. Every player sees the common chance panel. For the local player, its callback then
 * raises the player's own tiles for one pick and shows a second panel with a cancel option.
 * Picking a tile stores and highlights it, and the give-building panel then asks for the
 * recipient, sending both through ChanceGiveBuilding. Cancel sends None and -1. Both paths clear
 * the highlights, and HandleDone resets the stored tile.
 */
using config;
using protocol;
using UnityEngine;

public class FightChanceGiveBuildingChoiceHandler : AbsFightMessageHandler
{
    private string eventID;
    /// <summary>
    /// Tile picked by the local player, held between the tile click and the recipient choice; -1
    /// when nothing is picked.
    /// </summary>
    private int mySelectedTileIndex = -1;

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceGiveBuildingChoice message = (S2CChanceGiveBuildingChoice)revMessage.Base;

        eventID = message.EventId;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PlayerIndex);
        heroBeh.Operate(new HeroOperateData(Config.GetTranslateDescription("TJZ10001"), 20));

        curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;

        // enemy gift, just show Common Chance
        if (message.PlayerIndex != FightModule.Instance().MyPlayerIndex)
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PlayerIndex, message.EventId, HandleDone);
            FightModule.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0023"));
        }

        else  // my gift, show building selected
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PlayerIndex, message.EventId, OnCommonChanceDelegate);
        }
    }

    private void OnCommonChanceDelegate()
    {
        curOperatePanelBeh.Close();
        FightModule.Instance().UpMyTiles(1, OnTileClickDelegate);
        FightingEventConfing fightEventConf = Config.Instance().GetFightEventConfig(this.eventID);

        GetUIFightSceneBeh().tileUIPanelBeh.Show(Config.GetTranslateDescription(fightEventConf.ChanceSecondPanelTitle), Config.GetTranslateDescription(fightEventConf.ChanceSecondPanelContent), Config.GetTranslateDescription(fightEventConf.ChanceSecondPanelDescription), OnCancelDelegate, false);

    }

    void OnTileClickDelegate(int tileIndex)
    {
        // Lowers the raised tiles, with no callback, before the pick is marked.
        GetTileLayerBeh().UpBackTiles(null);
        GetTileLayerBeh().ShowSelectedTile(tileIndex);
        mySelectedTileIndex = tileIndex;

        // Points curOperatePanelBeh at the give-building panel now shown, replacing the chance
        // panel that was closed earlier.
        curOperatePanelBeh = GetUIFightSceneBeh().giveBuildingPanelBeh;

        GetUIFightSceneBeh().giveBuildingPanelBeh.Show(OnGiveBuildingDelegate);

        TileLayerBeh.Instance().ShowHightLightTile(tileIndex);
    }

    void OnGiveBuildingDelegate(PlayerEnum playerIndex)
    {
        FightModule.Instance().ChanceGiveBuilding(playerIndex, mySelectedTileIndex);
        TileLayerBeh.Instance().CloseHightLightTiles();
        HandleDone();

    }

    void OnCancelDelegate()
    {
        FightModule.Instance().ChanceGiveBuilding(PlayerEnum.None,-1);
        TileLayerBeh.Instance().CloseHightLightTiles();
        HandleDone();
    }

    public override void HandleDone()
    {
        base.HandleDone();
        mySelectedTileIndex = -1;
    }
}
