/*
 * Shows the charity-share chance card on the common chance panel. Other clients end the step
 * through HandleDone when the panel calls back, while the local player's callback first sends
 * ChanceCharity to FightModule and then calls HandleDone.
 */
using UnityEngine;
using protocol;
using config;

public class FightChanceCharityShareChoiceHandler : AbsFightMessageHandler {


    public FightChanceCharityShareChoiceHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CChanceCharityShareChoice s2CChanceCharityShareChoice = (S2CChanceCharityShareChoice)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CChanceCharityShareChoice.PlayerIndex);


        heroBeh.Operate(new HeroOperateData(null, 15f));

        // The same panel is used in both branches; only the callback passed to Show differs.
        this.curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;

        // not current player show who send panel
        if (s2CChanceCharityShareChoice.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceCharityShareChoice.PlayerIndex, s2CChanceCharityShareChoice.EventId, HandleDone);
        } else {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceCharityShareChoice.PlayerIndex, s2CChanceCharityShareChoice.EventId, OnCommonChanceDelegate);
        }
    }

    private void OnCommonChanceDelegate() {

        FightModule.Instance().ChanceCharity();
        HandleDone();
    }
}
