/*
 * Shows a countdown clock that is visible only while the remaining time is from 0 to 9, and shakes
 * while the time is below 4. Each call plays the alarm sound if the clock was already active. It
 * uses GameBeh when a WindowManagerBeh exists and FightModule otherwise.
 */
using UnityEngine;

public class ClockStatus : MonoBehaviour {

    private const int clockActivePoint = 10;
    private const int clockShakePoint = 4;

    public UILabel clockTextLabel;
    public GameObject clockAnimaObj;

    private const string clockAnimaName = "clock";

    public void ShowClockNum(long surplusTime)
    {
        if(this.gameObject.activeInHierarchy)
        {
            if(WindowManagerBeh.Instance() != null)
            {
                GameBeh.Instance().PlaySound(config.Config.Instance().GetConfigStringValue("SE0044"));		// 播放闹钟声音
            }
            else
            {
                FightModule.Instance().PlaySound(config.Config.Instance().GetConfigStringValue("SE0044"));		// 播放闹钟声音
            }
            
        }
        

        this.clockTextLabel.text = surplusTime.ToString();
        // Visibility is set after the sound check, so the first call that brings the time under 10
        // gets no sound. For example, 12 hides the clock, 9 shows it silently, and 8 shows it with
        // sound.
        this.gameObject.SetActive(surplusTime < clockActivePoint && surplusTime >= 0);
        if(surplusTime < clockShakePoint)
        {
            this.clockAnimaObj.animation.Play(clockAnimaName);
        }
        else
        {
            this.clockAnimaObj.animation.Stop(clockAnimaName);
        }
    }

    public void Close()
    {
        this.gameObject.SetActive(false);
    }
}
