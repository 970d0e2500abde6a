/*
 * Asks whether a card should be used. Every client shows the player's operate bubble, but only the
 * local player gets the choice panel. The card ID is kept in a field so the panel's callback can
 * send it with UseCard, or send null when declined, before finishing.
 */
using config;

using UnityEngine;

public class FightUseCardChoiceHandler : AbsFightMessageHandler
{
    private string cardID;

    public FightUseCardChoiceHandler()
    {
    }

    override public void HandleFightMessage(ReceiverMessage revMessage)
    {
        protocol.S2CUseCardChoice resp = (protocol.S2CUseCardChoice)revMessage.Base;
        HeroBeh hero = FightModule.Instance().GetCurSelectedHeroBeh(resp.PlayIndex);
        hero.Operate(new HeroOperateData(null, 15));

        if (resp.PlayIndex != FightModule.Instance().MyPlayerIndex)
        {
            HandleDone();
        }
        else
        {
            // Kept for OnUseCardChoiceDelegate, which runs later from the panel.
            cardID = resp.CardId;
            curOperatePanelBeh = GetUIFightSceneBeh().useCardChoicePanelBeh;
            ((FightUseCardChoicePanelBeh)curOperatePanelBeh).Show(resp.CardId, OnUseCardChoiceDelegate);
        }
    }

    private void OnUseCardChoiceDelegate(bool use)
    {
        FightModule.Instance().UseCard(use ? cardID : null);
        HandleDone();
    }
}
