/*
 * Opens the card-choosing panel with one card per hero and ends the handler at once, without
 * waiting for a pick. A later click plays a sound and sends the picked card index through
 * ChooseCard.
 */
using UnityEngine;

public class FightChooseCardChoiceHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        FightChooseCardPanelBeh chooseCard = GetUIFightSceneBeh().chooseCardPanelBeh;

        chooseCard.Show(FightModule.Instance().heroDict.Count, OnFightChooseCardDelegate);
        HandleDone();
    }

    void OnFightChooseCardDelegate(int cardIndex)
    {
        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.ClickFirstCard);

        FightModule.Instance().ChooseCard(cardIndex);
    }
}
