/*
 * Offers a card from a chance event on the give-card choice panel. For another player's event, the
 * panel only ends the step through HandleDone. For the local player, the panel returns accept or
 * decline, which is sent with AcceptChanceCard before HandleDone.
 */
using protocol;
using UnityEngine;

public class FightChanceGiveCardChoiceHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceGiveCardChoice message = (S2CChanceGiveCardChoice)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PlayerIndex);
        heroBeh.Operate(new HeroOperateData(null, 15));

        // Both branches use the same panel and differ only in the callback it receives.
        if (message.PlayerIndex != FightModule.Instance().MyPlayerIndex)//enemy show 
        {
            curOperatePanelBeh = GetUIFightSceneBeh().giveCardChoicePanelBeh;
            ((FightGiveCardChoicePanelBeh)curOperatePanelBeh).Show(message.EventId, message.CardID, HandleDone);
        }
        else
        {
            curOperatePanelBeh = GetUIFightSceneBeh().giveCardChoicePanelBeh;
            GetUIFightSceneBeh().giveCardChoicePanelBeh.Show(message.EventId, message.CardID, OnGiveCardChoiceDelegate);
        }
    }

    void OnGiveCardChoiceDelegate(bool accept)
    {
        FightModule.Instance().AcceptChanceCard(accept);
        HandleDone();
    }
}
