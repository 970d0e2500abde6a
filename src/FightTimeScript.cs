/*
 * Countdown label like the room info panel, but on UILabels, filled at Start from FightModule's
 * remaining time, round and room asset.
 */
using UnityEngine;
using zillionaire.utils;


public class FightTimeScript : MonoBehaviour
{
    public UILabel timeLabel;
    public UILabel roundLabel;
    public UILabel totalLabel;

    int second;



    void Start()
    {
        Show(FightModule.Instance().LeftTime, FightModule.Instance().LeftRound, FightModule.Instance().RoomAsset);
    }

    public void Show(int time , int round ,int total)
    {
        // A time of zero or less keeps the current count, while the round is always overwritten.
        second= time > 0 ? time : second;
        timeLabel.text = GetFormatTime(second);
        roundLabel.text = round.ToString();
        totalLabel.text = FightModule.GetMoneyString(total);

        if (!IsInvoking("GetFormatTime"))
        {
            InvokeRepeating("GetFormatTime", 1f, 1f);
        }
    }

    private void GetFormatTime()
    {
        if (second > 0)
        {
            second--;
            timeLabel.text = GetFormatTime(second);
        }
    }

    private string GetFormatTime(int second)
    {
        // Example: 61 gives "01:01". Minutes above 99 print in full.
        string minStr = ((second / 60) < 10 ? "0" + (second / 60).ToString() : (second / 60).ToString());
        string secondStr = ((second % 60) < 10 ? "0" + (second % 60).ToString() : (second % 60).ToString());
        string formatteTime = minStr + ":" + secondStr;
        return formatteTime;
    }
}
