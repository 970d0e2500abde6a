/*
 * Removes the double-toll state from the hero selected for the message's player index, then ends
 * the handling step with HandleDone.
 */
using UnityEngine;
using protocol;
using config;

public class FightCancelDoubleTollHandler : AbsFightMessageHandler {


    public FightCancelDoubleTollHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {
        S2CCancelDoubleToll s2CCancelDoubleToll = (S2CCancelDoubleToll)revMessage.Base;
        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CCancelDoubleToll.PlayerIndex);

        heroBeh.CloseDoubleToll();

        HandleDone();
    }
}
