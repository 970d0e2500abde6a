/*
 * Handles the prompt to place a black hole. The hero is put into its operate display; for another
 * player the step ends at once, while for the local player the black-hole panel and clickable
 * tiles stay up until a tile click or cancel sends the choice to FightModule and calls HandleDone.
 */
using UnityEngine;
using protocol;
using config;

public class FightBlackHoleChoiceHandler : AbsFightMessageHandler {


    public FightBlackHoleChoiceHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CBlackHoleChoice blackHoleChoice = (S2CBlackHoleChoice)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(blackHoleChoice.PlayerIndex);

        heroBeh.Operate(new HeroOperateData(15f));

        if (blackHoleChoice.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
            HandleDone();

        } else {
            UIFightSceneBeh.Instance().blackHolePanelBeh.Show(OnCancelDelegate);
            TileLayerBeh.Instance().UpTilesExcept(OnTileClickDelegate, heroBeh.CurTileIndex, 8);
        }
    }


    private void OnTileClickDelegate(int tileIndex) {
        UIFightSceneBeh.Instance().blackHolePanelBeh.Close();
        FightModule.Instance().ChooseBlackHole(tileIndex);
        HandleDone();
    }

    private void OnCancelDelegate() {
        // Cancel sends -1 instead of a tile index.
        FightModule.Instance().ChooseBlackHole(-1);
        HandleDone();
    }
}
