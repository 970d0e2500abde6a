/*
 * Applies a player's stake choice. It looks up the build cost list of the tile the hero stands on,
 * passes the chosen entry negated to MakeABet, and highlights that stake if the gamble panel is
 * open, then finishes.
 */
using System;

public class FightGambleStakeChoiceHandler : AbsFightMessageHandler
{
    public FightGambleStakeChoiceHandler()
    {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        var msg = (protocol.S2CGambleStakeChoice)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance()
            .GetHeroBeh(msg.PlayerIndex);


        AbsTileBeh tileBeh = GetTileLayerBeh().GetTileBeh(heroBeh.CurTileIndex);
        LogModule.LogAssert(tileBeh is GameTileBeh, "No GameTileBeh");
        heroBeh.MakeABet(-Convert.ToInt32(tileBeh.fightingPointConfig.BuildCostList[msg.StakeIndex]));

        BaseFightGambleBeh gambleBeh = GetUIFightSceneBeh().gamblePanelBeh;
        if (gambleBeh.gameObject.activeSelf) {
            gambleBeh.ChooseStakeIndex(msg.StakeIndex);
        }

        HandleDone();
    }

}
