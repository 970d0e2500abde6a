/*
 * Shows the text of a status that a chance event reports as invalid, placed according to the
 * display type in the status config. A head bubble appears over the hero of whichever player the
 * message names. A center notice shows only when that player is the local one. Any other display
 * type shows nothing, and HandleDone runs in every case.
 */
using config;
using protocol;
using UnityEngine;

public class FightChanceEventInvalidHandler : AbsFightMessageHandler
{
    private string stateID;

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        S2CChanceEventInvalid message = (S2CChanceEventInvalid)revMessage.Base;

        HeroBeh heroBeh = FightModule.Instance().GetCurSelectedHeroBeh(message.PlayerIndex);

        FightStatusDescribe fightStatusDescribeconfig = Config.Instance().GetFightStatusDescribe(message.StateId);
        switch (fightStatusDescribeconfig.DisplayType)
        {
            case StatusDisplayType.HeadBubble:
                heroBeh.bubblePanel.ShowMessage(Config.GetTranslateDescription(fightStatusDescribeconfig.TranslateId));
                break;
            case StatusDisplayType.Center:
                if (FightModule.Instance().MyPlayerIndex == message.PlayerIndex)
                {
                    LogModule.Log("Status ID: " + message.StateId);
                    GetUIFightSceneBeh().statusNoticePanelBeh.Show(Config.GetTranslateDescription(fightStatusDescribeconfig.TranslateId));
                }
                break;
            default:
                break;
        }

        HandleDone();
    }
}
