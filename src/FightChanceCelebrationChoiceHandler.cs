/*
 * Runs a two-step chance celebration. Every client shows the chance card; for the local player,
 * confirming it opens a second step where team tiles are raised and a tile panel built from the
 * event's config asks for a tile, and a click or cancel sends the result to FightModule.Celebrate
 * and calls HandleDone.
 */
using UnityEngine;
using protocol;
using config;

public class FightChanceCelebrationChoiceHandler : AbsFightMessageHandler {

    /// <summary>
    /// Kept from the message because OnChanceDelegate runs later from the panel callback and needs
    /// the event config id and the factor.
    /// </summary>
    string eventID;
    int celebrationFactor;


    public FightChanceCelebrationChoiceHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CChanceCelebrationChoice s2CChanceCelebrationChoice = (S2CChanceCelebrationChoice)revMessage.Base;

        eventID = s2CChanceCelebrationChoice.EventId;
        celebrationFactor = s2CChanceCelebrationChoice.CelebrationFactor;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CChanceCelebrationChoice.PlayerIndex);

        heroBeh.Operate(new HeroOperateData(null, 15f));

        this.curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;

        // not current player show who send panel
        if (s2CChanceCelebrationChoice.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceCelebrationChoice.PlayerIndex, s2CChanceCelebrationChoice.EventId, HandleDone);
        } else {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceCelebrationChoice.PlayerIndex, s2CChanceCelebrationChoice.EventId, OnChanceDelegate);
        }

    }

    void OnChanceDelegate() {
        // The chance card is closed by hand because HandleDone, which would close it, only runs
        // after the second step.
        curOperatePanelBeh.Close();

        FightModule.Instance().UpTeamTiles(0, OnTileClickDelegate);

        // prompt select tile
        FightingEventConfing fightingEventConfing = Config.Instance().GetFightEventConfig(eventID);

        string secondPanelDescription = Config.GetTranslateDescription(fightingEventConfing.ChanceSecondPanelDescription);
        // Each '#' in the config text becomes the factor, so a factor of 3 turns 'x#' into 'x3'.
        secondPanelDescription = secondPanelDescription.Replace("#", celebrationFactor.ToString());

        GetUIFightSceneBeh().tileUIPanelBeh.Show(Config.GetTranslateDescription(fightingEventConfing.ChanceSecondPanelTitle),
                                                    Config.GetTranslateDescription(fightingEventConfing.ChanceSecondPanelContent),
                                                    secondPanelDescription,
                                                    OnCancelDelegate,
                                                    true);
    }

    private void OnTileClickDelegate(int tileIndex) {

        GetTileLayerBeh().ShowSelectedTile(tileIndex);

        FightModule.Instance().Celebrate(tileIndex);

        HandleDone();
    }

    private void OnCancelDelegate() {
        // Cancelling the tile step sends -1 instead of a tile index.
        FightModule.Instance().Celebrate(-1);
        HandleDone();
    }



}
