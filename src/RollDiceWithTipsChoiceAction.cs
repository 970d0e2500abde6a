/*
 * Lets the player pick a prediction slot on the roll-with-tips panel, repeating until the expected
 * slot is picked. A wrong pick rolls a demonstration total for that slot and shows the error tip
 * after the roll effect. The dialog then closes and the panel reopens. A right pick either
 * completes at once or shows the right tip, optionally rolling the expected point, and completes
 * when that dialog is continued.
 */
using UnityEngine;
using System;
using config;
using protocol;
using GameLogic;

// 带提示的摇骰子选择Action
public class RollDiceWithTipsChoiceAction : AbsTeachingAction
{
    private PlayerEnum playerIndex = PlayerEnum.None;
    private int expectPoint = -1;
    private int expectSlotIndex = -1;
    private string message;
    private string errorTips;
    private string rightTips;
    private bool isAutoPlayProcess = false;
    private bool needRollDice = false;
    private bool canPlayRollEffect = true;
    bool playBarAnim = false;

    public RollDiceWithTipsChoiceAction(AbsTeaching teaching, PlayerEnum playerIndex, int expectPoint,
        int slotIndex, string message, string errorTips, string rightTips, bool isAutoPlayProcess = false, 
        bool canPlayRollEffect = true, bool needRollDice = false, bool playBarAnim = false) : base(teaching)
    {
        LogModule.LogAssert(PlayerEnum.None != playerIndex, "Player Index is None");
        LogModule.LogAssert(expectPoint > 1 && expectPoint < 13, "Error Expect Point: " + expectPoint);

        this.playerIndex = playerIndex;
        this.expectPoint = expectPoint;
        this.expectSlotIndex = slotIndex;
        this.message = message;
        this.errorTips = errorTips;
        this.rightTips = rightTips;
        this.isAutoPlayProcess = isAutoPlayProcess;
        this.canPlayRollEffect = canPlayRollEffect;
        this.needRollDice = needRollDice;
        this.playBarAnim = playBarAnim;
    }

    public override void Start()
    {
        HeroBeh hero = RookieModule.Instance().GetSelectedHero(playerIndex);

        GetUIRookieScene().rollDiceWithTipsPanel.Show(OnRollDiceDelegate, expectSlotIndex, message,
                                                      errorTips, rightTips, isAutoPlayProcess, canPlayRollEffect, playBarAnim);
    }

    private void OnRollDiceDelegate(int slotIndex)
    {
        if (slotIndex == expectSlotIndex)
        {
            // Null or empty rightTips skips both the dialog and the needRollDice roll.
            if (!String.IsNullOrEmpty(rightTips))
            {
                GetUIRookieScene().dialogPanel.Show(rightTips, OnRightTipsContinueCallback);

                // 开场是否需要摇骰子
                if (needRollDice)
                {
                    // canDone is false, so this roll cannot complete the action; only the
                    // right-tip dialog's continue callback does, and the step ends once.
                    RollDiceAction rollAction = new RollDiceAction(teaching, PlayerEnum.P2, expectPoint, true, false, false);
                    rollAction.Start();
                }
            }
            else
            {
                HandleDone();
            }
        }
        else
        {
            // Each wrong slot maps to a fixed demonstration total: 0 to 2, 1 to 7, 2 to 10 and 3
            // to 12.
            int point = 0;
            switch (slotIndex)
            {
                case 0: //小于
                    point = 2;
                    break;
                case 1: //等于
                    point = 7;
                    break;
                case 2: //大于
                    point = 10;
                    break;
                case 3: //双子
                    point = 12;
                    break;
            }
            // Rolls for P2 whatever playerIndex is, as a non-matching roll, so the panel calls
            // ShowErrorTips instead of HandleDone and this action stays open.
            RollDiceAction rollAction = new RollDiceAction(teaching, PlayerEnum.P2, point, false, false, true);
            rollAction.rollErrorTipsDele = ShowErrorTips; //放到RollDiceAction的代理里在摇骰子的动画结束后才会触发，不再需要判断canPlayRollEffect
            rollAction.Start();
        }
    }

    private void OnRightTipsContinueCallback()
    {
        HandleDone();
    }
    
    private void OnErrorTipsContinueCallback()
    {
        // The panel is reopened only in the close callback, after the dialog has finished closing.
        GetUIRookieScene().dialogPanel.Close(OnErrorTipsCloseCallback);
        
    }

    private void OnErrorTipsCloseCallback()
    {
        // Reopens with no message or right tips, auto-play off and the roll effect allowed, so a
        // retry passes through the same OnRollDiceDelegate check.
        GetUIRookieScene().rollDiceWithTipsPanel.Show(OnRollDiceDelegate, expectSlotIndex, null, errorTips, null, false, true);
    }

    private void ShowErrorTips()
    {
        GetUIRookieScene().dialogPanel.Show(errorTips, OnErrorTipsContinueCallback);
    }
}
