/*
 * Shows the room's remaining time, round and total assets on tk2d text meshes, and counts the time
 * down once per second. A time or round of zero or less keeps the previous value, so later calls
 * can update only what changed.
 */
using UnityEngine;


public class FightRoomInfoPanel : MonoBehaviour
{
    public tk2dTextMesh timeText;
    public tk2dTextMesh roundText;
    public tk2dTextMesh assetText;

    int duration;

    tk2dSprite bGSprite;

    public void Show(int time, int round, int total)
    {
        gameObject.SetActive(true);
        duration = time > 0 ? time : duration;
        timeText.text = GetFormatTime(duration);
        roundText.text = round > 0 ? round.ToString() : roundText.text;
        assetText.text = FightModule.GetMoneyString(total);

        // The IsInvoking guard stops repeated Show calls from stacking extra tickers.
        if (!IsInvoking("GetFormatTime"))
        {
            InvokeRepeating("GetFormatTime", 1f, 1f);
        }
    }

    private void GetFormatTime()
    {
        if (duration > 0)
        {
            duration--;
            timeText.text = GetFormatTime(duration);
        }
    }

    /// <summary>
    /// Formats as mm:ss. Example: 125 gives "02:05".
    /// </summary>
    private string GetFormatTime(int duration)
    {
        int min = (duration / 60);
        int second = (duration % 60);
        string minStr = min < 10 ? "0" + min.ToString() : min.ToString();
        string secondStr = second < 10 ? "0" + second.ToString() : second.ToString();
        return minStr + ":" + secondStr;
    }

    public void SetGray(bool isGray)
    {
        if (bGSprite == null)
            bGSprite = GetComponent<tk2dSprite>();
        bGSprite.color = isGray ? Color.gray : Color.white;
        timeText.color = isGray ? Color.gray : Color.white;
        roundText.color = isGray ? Color.gray : Color.white;
        assetText.color = isGray ? Color.gray : Color.white;
    }

    /// <summary>
    /// Stops the repeating tick when the object is destroyed.
    /// </summary>
    void OnDestroy()
    {
        CancelInvoke("GetFormatTime");
    }
}
