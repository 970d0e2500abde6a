/*
 * Shows a transport chance event on the common chance panel for all players. For another player's
 * event, the panel's callback only ends the step. For the local player, it sends ChanceTransport
 * before HandleDone.
 */
using protocol;
using UnityEngine;

public class FightChanceTransportChoiceHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceTransportChoie message = (S2CChanceTransportChoie)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PlayerIndex);
        heroBeh.Operate(new HeroOperateData(null, 15));

        curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;

        // enemy choose , should show common Chance
        if (message.PlayerIndex != FightModule.Instance().MyPlayerIndex)
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PlayerIndex, message.EventId, HandleDone);

        }
        else  // my choose, should show My HeroChanceChoose pane
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PlayerIndex, message.EventId, OnCommonChanceDelegate);
        }
    }

    void OnCommonChanceDelegate()
    {
        FightModule.Instance().ChanceTransport();
        HandleDone();
    }
}
