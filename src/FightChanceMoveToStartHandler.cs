/*
 * Shows a move-to-start chance event on the common chance panel for all players. When the event
 * belongs to another player, the panel's callback just ends the step. When it belongs to the local
 * player, the callback sends ChanceMoveToStart before HandleDone.
 */
using protocol;
using UnityEngine;

public class FightChanceMoveToStartHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceMoveToStartChoice message = (S2CChanceMoveToStartChoice)revMessage.Base;

        // PalyerIndex picks both the hero and which of the two branches below runs.
        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PalyerIndex);
        heroBeh.Operate(new HeroOperateData(null, 15));

        curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;

        // enemy choose , should show common Chance
        if (message.PalyerIndex != FightModule.Instance().MyPlayerIndex)
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PalyerIndex, message.EventId, HandleDone);
        }
        else // my choose, should show My HeroChanceChoose pane
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PalyerIndex, message.EventId, OnCommonChanceDelegate);
        }
    }

    void OnCommonChanceDelegate()
    {
        FightModule.Instance().ChanceMoveToStart();
        HandleDone();
    }
}
