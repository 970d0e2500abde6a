/*
 * Plays the roll effect for two given dice values and an expected number, and completes when the
 * panel calls back. The constructor checks no values.
 */
using UnityEngine;
using protocol;
using config;

public class RollDiceEffectAction : AbsTeachingAction
{
    public RollDiceEffectAction(AbsTeaching teaching, int diceNum1, int diceNum2 ,int expectNum) : base(teaching)
    {
        this.rollNum1 = diceNum1;
        this.rollNum2 = diceNum2;
        this.expectNum = expectNum;
    }
    private int rollNum1, rollNum2, expectNum;
    public override void Start()
    {
        GetUIRookieScene().rollEffectPanel.Show(rollNum1, rollNum2, expectNum, ActiveRollEffectDele);
    }
    public void ActiveRollEffectDele()
    {
        HandleDone();
    }
}
