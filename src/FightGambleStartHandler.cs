/*
 * Resets the round count and opens the gamble panel for the starting player. Only the local
 * player's panel gets choice and stop callbacks; other players' panels just display. The busy flag
 * is cleared right after the panel opens, and later choices and stops are sent from the callbacks.
 */
using UnityEngine;

public class FightGambleStartHandler : AbsFightMessageHandler
{

    public FightGambleStartHandler()
    {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        Debug.Log("Gamble Start!");
        FightModule.Instance().CurGambleCount = 0;

        var msg = (protocol.S2CGambleStart)revMessage.Base;

        AbsFightPanelBeh gambleBehBase = GetUIFightSceneBeh().gamblePanelBeh;
        HeroBeh heroBeh = FightModule.Instance()
            .GetCurSelectedHeroBeh(msg.PlayerIndex);
        if(msg.PlayerIndex!= FightModule.Instance().MyPlayerIndex)
        {
            ((BaseFightGambleBeh)gambleBehBase).Show(heroBeh, msg.PreviousResult, null, null);
        }
        else
        {
            ((BaseFightGambleBeh)gambleBehBase).Show(heroBeh, msg.PreviousResult, OnGambleChoiceDelegate, OnGambleStopDelegate);

        }

        FightModule.Instance().IsHandling = false;
        Debug.Log("Gamble Done!");
    }

    private void OnGambleChoiceDelegate(protocol.GambleChoice choice)
    {
        // While the count is 0, the stake index chosen on the panel is sent before the choice.
        // Once a choice message has raised the count, only the choice is sent.
        if (FightModule.Instance().CurGambleCount == 0) {
            int index = GetUIFightSceneBeh().gamblePanelBeh.GetCurChoosenStakeIndex();
            FightModule.Instance().GambleStake(index);
        }
        FightModule.Instance().Gamble(choice);
        FightModule.Instance().IsHandling = false;
    }

    private void OnGambleStopDelegate()
    {
        // Stopping is requested only after at least one choice message has been counted.
        if (FightModule.Instance().CurGambleCount > 0) {
            FightModule.Instance().StopGamble();
        }
    }
}
