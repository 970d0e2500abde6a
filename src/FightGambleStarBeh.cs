/*
 * Star-stone variant of the gamble panel that adds stone, hiding and warning effects. Each round
 * result swaps the stone for the chosen side's hiding effect on a win. After a short wait,
 * StakeStopReset applies the result and the round callback runs. On a win it also restores the
 * stone, restarts the clock and re-enables stop. A lost settle shows the fail text and closes the
 * panel after 2.2 seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
using ShareLib;

public class FightGambleStarBeh : BaseFightGambleBeh
{
    public GameObject stoneStatus;
    public GameObject hideLeft;
    public GameObject hideRight;
    public GameObject hideLose;
    public GameObject stoneWarn01;
    public GameObject stoneWarn02;
    public GameObject stoneLoop;

    protected override void StartGamble()
    {
        stoneLoop.SetActive(true);
        stoneStatus.SetActive(true);
        stoneWarn01.SetActive(true);
        stoneWarn02.SetActive(true);

        hideLeft.SetActive(false);
        hideRight.SetActive(false);
        hideLose.SetActive(false);
    }

    public override void ChooseLeftResult(bool win, FightGambleStopDelegate dele)
    {
        base.ChooseLeftResult(win, dele);
        // On a win the stone is hidden and the hiding effect for the chosen side is shown.
        stoneStatus.SetActive(!win);
        hideLeft.SetActive(win);
        StartCoroutine(HideStoneEffect(win));
    }

    public override void ChooseRightResult(bool win, FightGambleStopDelegate dele)
    {
        base.ChooseRightResult(win, dele);
        stoneStatus.SetActive(!win);
        hideRight.SetActive(win);
        StartCoroutine(HideStoneEffect(win));
    }

    protected override void GambleSettle(bool isWin)
    {
        hideLose.SetActive(!isWin);
        stoneStatus.SetActive(isWin);
        stoneWarn01.SetActive(isWin);
        stoneWarn02.SetActive(isWin);

        // Base ShowWin closes the panel only on a win, so a loss closes it here. The fail text
        // appears at 0.7 seconds and the panel closes at 2.2 seconds.
        if (!isWin)
        {
            StartCoroutine(ShowFailText());
            StartCoroutine(GambleEnd(2.2f));
        }
    }

    private IEnumerator HideStoneEffect(bool win)
    {
        yield return new WaitForSeconds(0.5f);
        StakeStopReset(win);

        if (win)
        {
            // The base Choose method has already incremented the count, so below 3 means only the
            // first two results play the bonus effect.
            if (bombChooseTime < 3)
            {
                FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.BonusSucceed, transform);
            }
            yield return new WaitForSeconds(1f);

            hideLeft.SetActive(false);
            hideRight.SetActive(false);
            stoneStatus.SetActive(true);

            FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.BombSuccess);
            gambleStakeStopDelegate();
            // The clock is restarted for the next choice after a won round.
            StartTimer();
            stopBtn.collider.enabled = true;
        }
        else
        {
            gambleStakeStopDelegate();
        }
    }

    private IEnumerator ShowFailText()
    {
        yield return new WaitForSeconds(0.7f);
        roundResultBeh.Show(false);
        FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.BombExplode);
    }

}
