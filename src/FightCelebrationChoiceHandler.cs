/*
 * Asks a player to pick a tile to celebrate on. Every client shows the hero's operate state and
 * plays the config sound; other clients finish at once, while the local player gets team tiles
 * raised and a prompt panel, and either a tile click or cancel sends the result to
 * FightModule.Celebrate and calls HandleDone.
 */
using UnityEngine;
using protocol;
using config;

public class FightCelebrationChoiceHandler : AbsFightMessageHandler {

    string eventID;


    public FightCelebrationChoiceHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CCelebrationChoice s2CCelebrationChoice = (S2CCelebrationChoice)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CCelebrationChoice.PlayerIndex);

        heroBeh.Operate(new HeroOperateData(Config.GetTranslateDescription("TAY10001"), 15f));

        if (s2CCelebrationChoice.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
            HandleDone();

        } else {

            FightModule.Instance().UpTeamTiles(0, OnTileClickDelegate);

            // prompt select scenic
            FightingMapConfig fightingMapConfig = FightModule.Instance().FightMapConf;

            string secondPanelDescription = Config.GetTranslateDescription(fightingMapConfig.FestivalSecondPanelDescription);
            // The config text marks the factor with '#'; a CelebrationFactor of 2 turns 'x#' into
            // 'x2', and every '#' is replaced.
            secondPanelDescription = secondPanelDescription.Replace("#", s2CCelebrationChoice.CelebrationFactor.ToString());

            GetUIFightSceneBeh().tileUIPanelBeh.Show(Config.GetTranslateDescription(fightingMapConfig.FestivalSecondPanelTitle),
                                                        Config.GetTranslateDescription(fightingMapConfig.FestivalSecondPanelContent),
                                                        secondPanelDescription,
                                                        OnCancelDelegate,
                                                        true);
        }

        // Runs in both branches, so on other clients the sound plays after HandleDone.
        FightModule.Instance().PlaySound(Config.Instance().GetConfigStringValue("SE0024"));
    }

    private void OnTileClickDelegate(int tileIndex) {

        GetTileLayerBeh().ShowSelectedTile(tileIndex);

        FightModule.Instance().Celebrate(tileIndex);

        HandleDone();
    }

    private void OnCancelDelegate() {
        // Cancel sends -1 instead of a tile index.
        FightModule.Instance().Celebrate(-1);
        HandleDone();
    }
}
