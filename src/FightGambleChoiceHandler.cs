/// <summary>
/// Counts one more gamble round. When the gamble panel is showing, it plays the left or right
/// result, where a win means a positive current reward, and clears the module's busy flag when that
/// result ends. When the panel is hidden, it finishes at once.
/// </summary>
public class FightGambleChoiceHandler : AbsFightMessageHandler
{
    protocol.S2CGambleChoice msg;

    public FightGambleChoiceHandler()
    {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage)
    {
        // The round is counted before the panel check, so it counts even when the panel is hidden;
        // the start handler's callbacks read this count.
        FightModule.Instance().CurGambleCount++;
        msg = (protocol.S2CGambleChoice)revMessage.Base;

        BaseFightGambleBeh gambleBeh = GetUIFightSceneBeh().gamblePanelBeh;

        if (gambleBeh.gameObject.activeSelf) {
            bool isWin = msg.CurRewardCash > 0;
            if (msg.Choice == protocol.GambleChoice.Left) {
                gambleBeh.ChooseLeftResult(isWin, GambleChoiceDone);
            } else {
                gambleBeh.ChooseRightResult(isWin, GambleChoiceDone);
            }

            gambleBeh.CurWinCash = msg.CurRewardCash;
        } else {
            HandleDone();
        }
    }

    private void GambleChoiceDone()
    {
        FightModule.Instance().IsHandling = false;
    }

}
