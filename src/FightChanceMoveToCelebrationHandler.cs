/*
 * Shows a chance event that offers a move to celebration, using the common chance panel for every
 * player. For another player's event, closing the panel just ends the step. For the local player,
 * its callback sends ChanceMoveToCelebration and then ends it.
 */
using protocol;
using UnityEngine;

public class FightChanceMoveToCelebrationHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceMoveToCelebrationChoice message = (S2CChanceMoveToCelebrationChoice)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PlayerIndex);
        // The operate display gets no text here, unlike the handlers that pass a translated label.
        heroBeh.Operate(new HeroOperateData(null, 15));

        curOperatePanelBeh = GetUIFightSceneBeh().commonChancePanelBeh;

        // enemy choose , should show common Chance
        if (message.PlayerIndex != FightModule.Instance().MyPlayerIndex)
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PlayerIndex, message.EventId, HandleDone);
        }

        else // my choose, should show My HeroChanceChoose pane
        {
            ((FightCommonChancePanelBeh)curOperatePanelBeh).Show(message.PlayerIndex, message.EventId, OnCommonChanceDelegate);
        }
    }

    void OnCommonChanceDelegate()
    {
        FightModule.Instance().ChanceMoveToCelebration();
        HandleDone();
    }
}
