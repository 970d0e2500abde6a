/*
 * Rolls the dice for one hero to a fixed total, splits the total into two dice, and shows the
 * result on the roll-effect panel. How the action completes depends on isExpect, canDone and
 * rollErrorTipsDele. A non-matching roll hands the panel either HandleDone or the one-shot error
 * delegate. An expected roll with canDone false leaves completion to another action.
 */
using UnityEngine;
using System;
using protocol;
using Thrift.Collections;

// 摇骰子Action
public class RollDiceAction : AbsTeachingAction
{
    private PlayerEnum playerIndex = PlayerEnum.None;
    private int point;
    private bool isExpect = true;
    private bool needDouble;

    /// <summary>
    /// One-shot delegate passed instead of HandleDone after a non-matching roll; it is cleared once
    /// handed to the panel.
    /// </summary>
    public RookieRollEffectPanelBeh.RollEffectDele rollErrorTipsDele;

    private bool canDone = true;

    public RollDiceAction(AbsTeaching teaching, PlayerEnum playerIndex, int point, bool isExpect = true, bool needDouble = false, bool canDone = true) : base(teaching)
    {
        LogModule.LogAssert(PlayerEnum.None != playerIndex, "Player Index is None!");
        // Totals must be 2 to 12.
        LogModule.LogAssert(point > 1 && point < 13, "Error Point: " + point);

        this.playerIndex = playerIndex;
        this.point = point;
        this.needDouble = needDouble;
        this.isExpect = isExpect;
        this.canDone = canDone;
    }

    public override void Start()
    {
        HeroBeh hero = RookieModule.Instance().GetSelectedHero(playerIndex);

        int n1 = 0;
        int n2 = 0;

        if (needDouble)
        {
            LogModule.LogAssert(point % 2 == 0, "Error Expect Point With Double: " + point);

            // For example, point 8 gives 4 and 4.
            n1 = n2 = point / 2;
        }
        else
        {
            // Picks n1 so both dice stay within 1 to 6, since the int Random.Range excludes its
            // upper bound; point 10 gives n1 of 4 or 5 and n2 of 6 or 5, and point 5 gives n1 from
            // 1 to 3 and n2 from 4 down to 2.
            n1 = point > 6 ? UnityEngine.Random.Range(Math.Max(1, point - 6), 6) :
                             UnityEngine.Random.Range(Math.Max(1, point - 6), point - 1);
            n2 = point - n1;
        }
        hero.RollDice(n1, n2, null);

        if (!isExpect)
        {
            if (rollErrorTipsDele == null)
                GetUIRookieScene().rollEffectPanel.Show(n1 + n2, 0, 0, HandleDone);
            else
            {
                GetUIRookieScene().rollEffectPanel.Show(n1 + n2, 0, 0, rollErrorTipsDele);

                rollErrorTipsDele = null;
            }
        }
        else
        {
            if (canDone)
            {
                GetUIRookieScene().rollEffectPanel.Show(n1 + n2, 0, n1 + n2, HandleDone);
            }
            else
            {
                // With a null callback this action never completes itself;
                // RollDiceWithTipsChoiceAction relies on this so that its dialog ends the step.
                GetUIRookieScene().rollEffectPanel.Show(n1 + n2, 0, n1 + n2, null); //如果要设置断点，有的操作需要等新手养成页面点击跳过以后才触发，故这里不能设置回调                    
            }
        }
    }
}
