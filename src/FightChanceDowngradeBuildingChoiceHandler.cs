/*
 * Runs a two-step building downgrade chance. Every client shows the chance card; the local
 * player's confirmation closes it, raises enemy tiles with setting 3 and shows a tile panel built
 * from the event config, and a tile click or cancel sends the result to
 * FightModule.DowngradeBuilding and calls HandleDone.
 */
using UnityEngine;
using protocol;
using config;

public class FightChanceDowngradeBuildingChoiceHandler : AbsFightMessageHandler {

    /// <summary>
    /// Kept from the message so OnCommonChanceDelegate, called later by the panel, can look up the
    /// event config.
    /// </summary>
    string eventID;


    public FightChanceDowngradeBuildingChoiceHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CChanceDowngradeBuildingChoice s2CChanceDowngradeBuildingChoice = (S2CChanceDowngradeBuildingChoice)revMessage.Base;

        eventID = s2CChanceDowngradeBuildingChoice.EventId;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CChanceDowngradeBuildingChoice.PlayerIndex);

        heroBeh.Operate(new HeroOperateData(null, 15f));

        this.curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;

        // not current player show who send panel
        if (s2CChanceDowngradeBuildingChoice.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceDowngradeBuildingChoice.PlayerIndex, s2CChanceDowngradeBuildingChoice.EventId, HandleDone);
        } else {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceDowngradeBuildingChoice.PlayerIndex, s2CChanceDowngradeBuildingChoice.EventId, OnCommonChanceDelegate);
        }
    }

    private void OnCommonChanceDelegate() {
        // Closed here because HandleDone, which also closes curOperatePanelBeh, runs only after
        // the tile step.
        curOperatePanelBeh.Close();

        FightModule.Instance().UpEnemyTiles(3, OnTileClickDelegate);

        // prompt select tile
        FightingEventConfing fightingEventConfing = Config.Instance().GetFightEventConfig(eventID);

        GetUIFightSceneBeh().tileUIPanelBeh.Show(Config.GetTranslateDescription(fightingEventConfing.ChanceSecondPanelTitle), 
                                                    Config.GetTranslateDescription(fightingEventConfing.ChanceSecondPanelContent), 
                                                    Config.GetTranslateDescription(fightingEventConfing.ChanceSecondPanelDescription), 
                                                    OnCancelDelegate, 
                                                    true);
    }



    private void OnCancelDelegate() {
        // Cancel sends -1 instead of a tile index.
        FightModule.Instance().DowngradeBuilding(-1);
        HandleDone();
    }

    private void OnTileClickDelegate(int tileIndex) {

        // The clicked tile is highlighted before the downgrade request goes out.
        GetTileLayerBeh().ShowSelectedTile(tileIndex);

        FightModule.Instance().DowngradeBuilding(tileIndex);

        HandleDone();
    }



}
