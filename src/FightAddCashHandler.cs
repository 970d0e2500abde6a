/*
 * Applies a server cash grant: the hero selected for the message's player index gains AddCash,
 * then HandleDone resets the shared handling state.
 */
using UnityEngine;
using protocol;
using config;

public class FightAddCashHandler : AbsFightMessageHandler {


    public FightAddCashHandler() : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CAddCash s2CAddCash = (S2CAddCash)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CAddCash.PlayerIndex);

        heroBeh.GainCash(s2CAddCash.AddCash);
        HandleDone();
    }
}
