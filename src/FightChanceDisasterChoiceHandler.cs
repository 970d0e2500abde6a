/*
 * Runs a two-step disaster chance. Every client shows the chance card; the local player's
 * confirmation closes it, raises enemy tiles with a setting chosen by the event type and shows a
 * tile panel from the event's config, and a tile click or cancel sends the result to
 * FightModule.DisasterBuilding and calls HandleDone.
 */
using UnityEngine;
using protocol;
using config;

public class FightChanceDisasterChoiceHandler : AbsFightMessageHandler {

    /// <summary>
    /// Saved because OnCommonChanceDelegate runs later and looks the event config up by this id.
    /// </summary>
    string eventID;


    public FightChanceDisasterChoiceHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CChanceDisasterChoice s2CChanceDisasterChoice = (S2CChanceDisasterChoice)revMessage.Base;

        eventID = s2CChanceDisasterChoice.EventId;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CChanceDisasterChoice.PlayerIndex);

        heroBeh.Operate(new HeroOperateData(null, 15f));

        this.curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;

        // not current player show who send panel
        if (s2CChanceDisasterChoice.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceDisasterChoice.PlayerIndex, s2CChanceDisasterChoice.EventId, HandleDone);
        } else {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceDisasterChoice.PlayerIndex, s2CChanceDisasterChoice.EventId, OnCommonChanceDelegate);
        }
    }

    private void OnCommonChanceDelegate() {
        // The card is closed by hand here since HandleDone only runs after the tile step.
        curOperatePanelBeh.Close();

        FightingEventConfing fightingEventConfing = Config.Instance().GetFightEventConfig(eventID);
        // The event type picks the UpEnemyTiles argument: 3 for aerolite and atomic bomb, 0 for
        // storm and magnetic storm, 2 for poison.
        switch (fightingEventConfing.EventEnumtype) {

            case EventTypeEnum.AeroliteTile:
            case EventTypeEnum.AtomicBombTiles:
                FightModule.Instance().UpEnemyTiles(3, OnTileClickDelegate);
                break;

            case EventTypeEnum.StormTile:
            case EventTypeEnum.MagneticStormTile:
                FightModule.Instance().UpEnemyTiles(0, OnTileClickDelegate);
                break;

            case EventTypeEnum.PosionTiles:
                FightModule.Instance().UpEnemyTiles(2, OnTileClickDelegate);
                break;

            default:
                // An unknown type raises no tiles but still logs and falls through to show the
                // tile panel.
                LogModule.LogException("Error Disaster Event ID: " + eventID, null);
                break;
        }




        GetUIFightSceneBeh().tileUIPanelBeh.Show(Config.GetTranslateDescription(fightingEventConfing.ChanceSecondPanelTitle), 
                                                    Config.GetTranslateDescription(fightingEventConfing.ChanceSecondPanelContent), 
                                                    Config.GetTranslateDescription(fightingEventConfing.ChanceSecondPanelDescription), 
                                                    OnCancelDelegate,
                                                    true);
    }


    private void OnTileClickDelegate(int tileIndex) {

        // The chosen tile is highlighted before the request is sent.
        GetTileLayerBeh().ShowSelectedTile(tileIndex);

        FightModule.Instance().DisasterBuilding(tileIndex);

        HandleDone();
    }

    private void OnCancelDelegate() {
        // Cancel sends -1 instead of a tile index.
        FightModule.Instance().DisasterBuilding(-1);
        HandleDone();
    }

}
