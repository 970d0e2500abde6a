/*
 * Shows the arrest chance card on the common chance panel for every client. The callback decides
 * the flow: other clients get HandleDone directly, while the local player's OnCommonChanceDelegate
 * first sends ChanceArrest to FightModule and then calls HandleDone.
 */
using UnityEngine;
using protocol;
using config;

public class FightChanceArrestChoiceHandler : AbsFightMessageHandler {


    public FightChanceArrestChoiceHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CChanceArrestedChoice s2CChanceArrestedChoice = (S2CChanceArrestedChoice)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CChanceArrestedChoice.PlayerIndex);

        // A null text is passed with 15f, unlike the choice handlers that show a translated
        // prompt.
        heroBeh.Operate(new HeroOperateData(null, 15f));

        this.curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;

        // not current player show who send panel
        if (s2CChanceArrestedChoice.PlayerIndex != FightModule.Instance().MyPlayerIndex) {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceArrestedChoice.PlayerIndex, s2CChanceArrestedChoice.EventId, HandleDone);
        } else {
            ((FightCommonChancePanelBeh)this.curOperatePanelBeh).Show(s2CChanceArrestedChoice.PlayerIndex, s2CChanceArrestedChoice.EventId, OnCommonChanceDelegate);
        }
    }

    private void OnCommonChanceDelegate() {
        FightModule.Instance().ChanceArrest();

        HandleDone();
    }

}
