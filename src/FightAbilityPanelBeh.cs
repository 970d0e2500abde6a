/*
 * Holds two timed fight effects. CashScrollBeh counts a cash label from one value to another over
 * about 1.5 seconds and hides itself after 2 seconds. FightAbilityPanelBeh shows one of three
 * ability effects, either at once or after a 1 second delay, and hides it 1 second later.
 */
#region

using UnityEngine;
using System.Collections;

#endregion

public class CashScrollBeh : MonoBehaviour
{
    public const float Duration = 2f;
    public const float ScrollDuration = 1.5f;
    public UILabel cashLabel;
    private int fromVal;
    private bool isIncrease = true;
    private int step;
    private int toVal;
    private int curVal;

    public void Show(int from, int to)
    {
        if (from == to)
        {
            return;
        }

        fromVal = from;
        toVal = to;
        curVal = from;
        // Step is the change per second, truncated to an int: from 1000 to 4000 gives 3000 / 1.5 =
        // 2000, so a frame of 0.02 s adds 40.
        step = (int) ((toVal - fromVal)/ScrollDuration);
        isIncrease = (toVal > fromVal);
        gameObject.SetActive(true);
        StartCoroutine(UnityTools.WaitForSeconds(Duration, OnAutoCloseCallback));
    }

    public void Close()
    {
        StopCoroutine("OnAutoCloseCallback");
        gameObject.SetActive(false);
    }

    private void Update()
    {
        // Each frame moves curVal by step scaled to the frame time. It then clamps curVal at toVal
        // from the side it approaches, so the label stops exactly on the target.
        curVal += (int) (step*Time.deltaTime);
        if (isIncrease)
        {
            if (curVal > toVal)
                curVal = toVal;
        }
        else
        {
            if (curVal < toVal)
                curVal = toVal;
        }
        cashLabel.text = FightModule.GetMoneyString(curVal);
    }

    private void OnAutoCloseCallback()
    {
        gameObject.SetActive(false);
    }
}

public class FightAbilityPanelBeh : MonoBehaviour
{
    public const float Delay = 1f;
    public const float AbilityDuration = 1f;
    public GameObject diceAbilityGO;
    public GameObject gambleAbilityGO;
    public GameObject goldCardAbilityGO;

    /// <summary>
    /// Skips the 1 second delay the other Show methods use; the effect still hides after
    /// AbilityDuration.
    /// </summary>
    public void ShowDiceAbilityImmediately()
    {
        diceAbilityGO.SetActive(true);
        StartCoroutine(AutoDisappear(diceAbilityGO));
    }

    public void ShowDiceAbility()
    {
        StartCoroutine(DelayShow(diceAbilityGO));
    }

    public void ShowGambleAbility()
    {
        StartCoroutine(DelayShow(gambleAbilityGO));
    }

    public void ShowGoldCardAbility()
    {
        StartCoroutine(DelayShow(goldCardAbilityGO));
    }

    private IEnumerator DelayShow(GameObject abilityGO)
    {
        yield return new WaitForSeconds(Delay);
        abilityGO.SetActive(true);
        StartCoroutine(AutoDisappear(abilityGO));
    }

    private IEnumerator AutoDisappear(GameObject abilityGO)
    {
        yield return new WaitForSeconds(AbilityDuration);
        abilityGO.SetActive(false);
    }
}
