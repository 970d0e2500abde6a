/*
 * Turns on the double-toll display for the hero selected by the message's player index and ends
 * the step; FightCancelDoubleTollHandler calls CloseDoubleToll for the opposite message.
 */
using UnityEngine;
using protocol;
using config;

public class FightChanceDoubleTollHandler : AbsFightMessageHandler {


    public FightChanceDoubleTollHandler()
        : base() {
    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CChanceDoubleToll s2CChanceDoubleToll = (S2CChanceDoubleToll)revMessage.Base;
        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CChanceDoubleToll.PlayerIndex);

        heroBeh.ShowDoubleToll();

        HandleDone();
    }
}
