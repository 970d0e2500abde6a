/*
 * Applies a celebration result: only when the message sets costCash does the hero's panel scroll
 * its cash, cash fly out to no player and the hero record the cost; without it the step just ends
 * with HandleDone.
 */
using UnityEngine;
using protocol;
using config;

public class FightCelebrationHandler : AbsFightMessageHandler {


    public FightCelebrationHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CCelebration s2CCelebration = (S2CCelebration)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(s2CCelebration.PlayerIndex);

        if (s2CCelebration.__isset.costCash) {

            heroBeh.playerInfoPanelBeh.ShowPayCashSroll(heroBeh.Cash, heroBeh.Cash + s2CCelebration.CostCash);
            FlyCashPoolBeh.Instance().Fly(new FlyCashData(s2CCelebration.CostCash, heroBeh.playerUIPos, PlayerEnum.None));

            heroBeh.Celebrate(s2CCelebration.CostCash);
        }

        HandleDone();
    }

    
}
