/*
 * Bomb variant of the fight gamble panel built on BaseFightGambleBeh. StartGamble resets the bomb
 * and both lights and starts a once-per-second refresh of timerLabel. Choosing a side plays that
 * side's cut animation. CutBombEffect then plays the cut sound, lights green on a win or red on a
 * loss, and either re-arms the bomb for another round or reports the loss through
 * gambleStakeStopDelegate. hasGambleEnd, bombChooseTime, timePoint, stopBtn and clockObj are
 * inherited.
 */
using protocol;
using System.Collections;
using UnityEngine;

public class FightGambleBombPanelBeh : BaseFightGambleBeh
{
    public delegate void FightGambleChoiceDelegate(protocol.GambleChoice gambleChoice);
    public FightGambleChoiceDelegate gambleChoiceDelegate;

    public delegate void FightGambleCashChoiceDelegate(int cashIndex);

    public delegate void FightGambleCutLineDelegate();

    public delegate void FightGambleStopDelegate();
    /// <summary>
    /// 赌注停止下注后的回调
    /// </summary>
    public FightGambleStopDelegate gambleStopDelegate;

    public UILabel timerLabel;

    public GameObject redLight;
    public GameObject greenLight;
    public GameObject bombStatus;
    public GameObject cutRedAnima;
    public GameObject cutGreedAnima;

    private const float cutAnimaDuration = 1f;

    protected override void StartGamble()
    {
        bombStatus.SetActive(true);
        cutRedAnima.SetActive(false);
        cutGreedAnima.SetActive(false);

        redLight.SetActive(false);
        greenLight.SetActive(false);
        InvokeRepeating("ActiveTimeLabel", 0.01f, 1f);
    }

    public override void ChooseLeftResult(bool isWin, BaseFightGambleBeh.FightGambleStopDelegate dele)
    {
        base.ChooseLeftResult(isWin, dele);

        // Left plays the green cut animation and right the red; whether the cut wins comes only
        // from isWin.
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

    IEnumerator CutBombEffect(bool isWin)
    {
        // The cut sound plays 0.26 s in, and the result light shows 0.3 s after the cut starts.
        yield return new WaitForSeconds(0.26f);
        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.BombCut);
        yield return new WaitForSeconds(0.04f);

        redLight.SetActive(isWin ? false : true);
        greenLight.SetActive(isWin ? true : false);

        // The label refresh stops on either outcome and is restarted only in the win branch.
        CancelInvoke("ActiveTimeLabel");
        if (isWin)
        {
            yield return new WaitForSeconds(0.7f);

            // Rechecked after the 0.7 s wait, so a gamble that ended meanwhile is not re-armed.
            if (!hasGambleEnd)
            {
                // The spark effect plays only while bombChooseTime is below 3, e.g. values 0 to 2.
                // The success sound plays on every win that reaches here.
                if (bombChooseTime<3)
                {
                    // 砍对了赌注，爆炸火花
                    FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.BonusSucceed, transform);
                }
                FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.BombSuccess);
                StakeStopReset(isWin);
                yield return new WaitForSeconds(1.2f);
                redLight.SetActive(false);
                greenLight.SetActive(false);
                bombStatus.SetActive(true);
                cutRedAnima.SetActive(false);
                cutGreedAnima.SetActive(false);
                gambleStakeStopDelegate();  // 开始计算赢了多少
                // The timer, the label refresh and the stop button come back only after the lights
                // and the bomb are reset and the win is reported.
                StartTimer();
                InvokeRepeating("ActiveTimeLabel", 0.01f, 1f);
                stopBtn.collider.enabled = true;
            }
        }
        else
        {
            // 输了
            gambleStakeStopDelegate();
        }
    }

    /// <summary>
    /// Both outcomes hide the clock. A loss plays the explosion effect and ends the gamble 1.2 s
    /// later through GambleEnd, while a win only plays its sound.
    /// </summary>
    protected override void GambleSettle(bool isWin)
    {
        CancelInvoke("ActiveTimer");
        clockObj.gameObject.SetActive(false);

        if (!isWin)
        {
            FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.BonusFail, transform);   // 砍错赌注，爆炸

            if (FightModule.Instance().FightMapSoundConf.BombLose != null)
            {
                FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.BombExplode);
            }
            StartCoroutine(GambleEnd(1.2f));
        }
        else
        {
            FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.WinBomb3Times);
        }
    }

    private void ActiveTimeLabel()
    {
        if (!timerLabel.gameObject.activeInHierarchy)
        {
            timerLabel.gameObject.SetActive(true);
        }

        // Pads timePoint to two digits, e.g. 12 gives "00:12" and 7 gives "00:07". The red light
        // stays on while timePoint is below 10.
        timerLabel.text = (timePoint > 9) ? "00:" + timePoint : "00:0" + timePoint;

        if (timePoint < 10)
        {
            redLight.SetActive(true);
        }
        else
        {
            redLight.SetActive(false);
        }
    }

    /// <summary>
    /// Restarting the repeat refreshes the label after 0.01 s and realigns the one-second ticks to
    /// this click.
    /// </summary>
    protected override void SelectStakeClick()
    {
        CancelInvoke("ActiveTimeLabel");

        InvokeRepeating("ActiveTimeLabel", 0.01f, 1f);
    }
}
