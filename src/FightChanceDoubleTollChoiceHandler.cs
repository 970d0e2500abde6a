/*
 * Shows the double-toll chance card on the common chance panel. Other clients end the step when
 * the panel calls back, while the local player's callback first sends ChanceDoubleToll to
 * FightModule and then calls HandleDone.
 */
using UnityEngine;
using protocol;
using config;

public class FightChanceDoubleTollChoiceHandler : AbsFightMessageHandler {


    public FightChanceDoubleTollChoiceHandler()
        : base() {
    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CChanceDoubleTollChoice s2CChanceDoubleTollChoice = (S2CChanceDoubleTollChoice)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CChanceDoubleTollChoice.PlayerIndex);

        heroBeh.Operate(new HeroOperateData(null, 15f));

        // Both branches show the same panel with the message's player index and event id; only the
        // callback passed to Show differs.
        this.curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;

        // not current player show who send panel
        if (s2CChanceDoubleTollChoice.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceDoubleTollChoice.PlayerIndex, s2CChanceDoubleTollChoice.EventId, HandleDone);
        } else {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceDoubleTollChoice.PlayerIndex, s2CChanceDoubleTollChoice.EventId, OnCommonChanceDelegate);
        }
    }

    private void OnCommonChanceDelegate() {
        // send double a mount deal message
        FightModule.Instance().ChanceDoubleToll();
        HandleDone();
    }
}
