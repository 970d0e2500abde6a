/*
 * Drives a bomb-defusing gamble panel. StartGamble shows the intact bomb and starts a label
 * refresh once per second. Each side's result plays its own wire-cut animation, and then
 * CutBombEffect reveals the outcome with the lights. On a win it plays success effects, calls
 * StakeStopReset, restores the intact bomb, notifies gambleStakeStopDelegate and restarts the
 * timer for another round. On a loss it notifies the delegate at once, and GambleSettle plays the
 * failure effects and ends the gamble. The label refresh is started and cancelled through Unity's
 * Invoke calls by the string "ActiveTimeLabel", so renaming that method silently stops it.
 */
using UnityEngine;
using System.Collections;

public class FightGambleBombPanleBeh : BaseFightGambleBeh
{
    public delegate void FightGambleChoiceDelegate(protocol.GambleChoice gambleChoice);
    public delegate void FightGambleCashChoiceDelegate(int cashIndex);
    public delegate void FightGambleCutLineDelegate();
    /// <summary>
    /// The overrides below must name BaseFightGambleBeh.FightGambleStopDelegate explicitly, because
    /// this nested FightGambleStopDelegate hides the base type of the same name inside this class.
    /// </summary>
    public delegate void FightGambleStopDelegate();

    /// <summary>
    /// 剪兩條線的時間
    /// </summary>
    private const float cutAnimaDuration = 1.0f;

    /// <summary>
    /// 选择哪根线
    /// </summary>
    public FightGambleChoiceDelegate gambleChoiceDelegate;
    /// <summary>
    /// 炸弹爆炸之后，停止赌局时，计时器和不可点击等
    /// </summary>
    public FightGambleStopDelegate gambleStopDelegate;


    /// <summary>
    /// 剩余时间
    /// </summary>
    public UILabel timerLabel;
    /// <summary>
    /// 警报灯
    /// </summary>
    public GameObject redLight;
    /// <summary>
    /// Lit only by CutBombEffect when a cut wins; ActiveTimeLabel drives redLight alone, so this
    /// light keeps whatever state CutBombEffect last gave it.
    /// </summary>
    public GameObject greenLight;
    /// <summary>
    /// 炸弹状态
    /// </summary>
    public GameObject bombStatus;
    /// <summary>
    /// 剪红线
    /// </summary>
    public GameObject cutRedAnima;
    /// <summary>
    /// 剪绿线
    /// </summary>
    public GameObject cutGreedAnima;

    /// <summary>
    /// Puts every bomb visual into its starting look. The first label refresh comes after 0.01
    /// seconds, so the time appears almost at once and then updates each second.
    /// </summary>
    protected override void StartGamble()
    {
        bombStatus.SetActive(true);
        cutRedAnima.SetActive(false);
        cutGreedAnima.SetActive(false);
        redLight.SetActive(false);
        greenLight.SetActive(false);
        InvokeRepeating("ActiveTimeLabel", 0.01f, 1.0f);
    }

    /// <summary>
    /// The base call runs first, then the intact bomb is swapped for the green-wire cut;
    /// ChooseRightResult does the same with the red-wire cut.
    /// </summary>
    public override void ChooseLeftResult(bool isWin, BaseFightGambleBeh.FightGambleStopDelegate dele)
    {
        base.ChooseLeftResult(isWin, dele);
        bombStatus.SetActive(false);
        cutGreedAnima.SetActive(true);   
        StartCoroutine(CutBombEffect(isWin));
    }

    public override void ChooseRightResult(bool isWin, BaseFightGambleBeh.FightGambleStopDelegate dele)
    {
        base.ChooseRightResult(isWin, dele);
        bombStatus.SetActive(false);
        cutRedAnima.SetActive(true);
        StartCoroutine(CutBombEffect(isWin));
    }

   

    /// <summary>
    /// 剪线后的炸弹效果
    /// </summary>
    /// <returns></returns>
    private IEnumerator CutBombEffect(bool isWin)
    {
        // The 0.3-second pause lets the cut animation begin before the lights reveal the result.
        // The label refresh is cancelled here because ActiveTimeLabel sets redLight from timePoint
        // and would otherwise overwrite the result light.
        yield return new WaitForSeconds(0.3f);
        redLight.SetActive(!isWin);
        greenLight.SetActive(isWin);
        CancelInvoke("ActiveTimeLabel");
        if (isWin)
        {
           
            // With the earlier pause, this makes 1.0 second from the cut to the success effects.
            // If hasGambleEnd became true in that time, the win steps are skipped.
            yield return new WaitForSeconds(0.7f);
            if (!hasGambleEnd)
            {
                FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.BonusSucceed, transform);
                FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.BombSuccess);
                StakeStopReset(isWin);
                // cutAnimaDuration + 0.2 gives a 1.2-second wait for the success effect before the
                // panel is reset.
                yield return new WaitForSeconds(cutAnimaDuration + 0.2f);

                // Restores the same look StartGamble sets up, then notifies the stake-stop
                // delegate and restarts both the timer and the label refresh for the next round.
                redLight.SetActive(false);
                greenLight.SetActive(false);
                bombStatus.SetActive(true);
                cutRedAnima.SetActive(false);
                cutGreedAnima.SetActive(false);
                gambleStakeStopDelegate();
                StartTimer();
                InvokeRepeating("ActiveTimeLabel", 0.01f, 1.0f);
            }
        }
        else
        {
            // A loss notifies the delegate at once without resetting the visuals; the failure
            // effects come from GambleSettle.
            gambleStakeStopDelegate();
        }
        
    }

    /// <summary>
    /// Stops any repeating ActiveTimer call and hides the clock. Only a loss plays effects here,
    /// since a win already got them in CutBombEffect; GambleEnd is then given a 1.2-second delay.
    /// </summary>
    protected override void GambleSettle(bool isWin)
    {
        CancelInvoke("ActiveTimer");
        clockObj.gameObject.SetActive(false);
        if (!isWin)
        {
            FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.BonusFail, transform);
            if (FightModule.Instance().FightMapSoundConf.BombLose != null)
            {
                FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.BombExplode);
            }
            StartCoroutine(GambleEnd(1.2f));
        }
    }

    /// <summary>
    /// The first call shows the label if it is hidden. Seconds are zero-padded, so 7 shows "00:07"
    /// and 12 shows "00:12"; redLight is lit for 9 and below and off from 10 up.
    /// </summary>
    private void ActiveTimeLabel()
    {
        if (!timerLabel.gameObject.activeInHierarchy)
        {
            timerLabel.gameObject.SetActive(true);
        }
        timerLabel.text = timePoint > 9 ? "00:" + timePoint.ToString() : "00:0" + timePoint.ToString();
        redLight.SetActive(timePoint < 10 && true);
    }

    /// <summary>
    /// Cancelling first matters because InvokeRepeating stacks, and two repeats would refresh the
    /// label twice per second.
    /// </summary>
    protected override void SelectStakeClick()
    {
        CancelInvoke("ActiveTimeLabel");
        InvokeRepeating("ActiveTimeLabel", 0.01f, 1);
    }
}
