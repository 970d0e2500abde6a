/*
 * Shows on the card panel which player goes first, and ends the handler only when the panel calls
 * Done. The pick sound plays right away, and only when the first player is the local one.
 */
using UnityEngine;
using protocol;

public class FightChooseCardResultHandler : AbsFightMessageHandler
{
    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChooseCardResult message = (S2CChooseCardResult)revMessage.Base;

        GetUIFightSceneBeh().chooseCardPanelBeh.ChooseResult(message.FirstPlayerIndex, Done);

        if (message.FirstPlayerIndex == FightModule.Instance().MyPlayerIndex)
        {
            FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.PickFirstCard);
        }
    }

    void Done()
    {
        HandleDone();
    }
}
