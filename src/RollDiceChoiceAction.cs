/*
 * Shows the roll-dice panel for a player and completes when the panel reports a roll. The
 * constructor checks the player and an expected point of 2 to 12, while Start passes only
 * hasRollNum and the callback to the panel.
 */
using UnityEngine;
using System;
using protocol;
using Thrift.Collections;

// 摇骰子选择Action
public class RollDiceChoiceAction : AbsTeachingAction
{
    private PlayerEnum playerIndex = PlayerEnum.None;
    private int exceptPoint;
    private bool hasRollNum;

    public RollDiceChoiceAction(AbsTeaching teaching, PlayerEnum playerIndex, int exceptPoint, bool hasRollNum) : base(teaching)
    {
        LogModule.LogAssert(PlayerEnum.None != playerIndex, "Error Player Index: " + playerIndex);
        LogModule.LogAssert(exceptPoint > 1 && exceptPoint < 13, "Error Expect Point: " + exceptPoint);

        this.playerIndex = playerIndex;
        this.exceptPoint = exceptPoint;
        this.hasRollNum = hasRollNum;
    }

    public override void Start()
    {
        HeroBeh hero = RookieModule.Instance().GetSelectedHero(playerIndex);

        GetUIRookieScene().rollDicePanel.Show(hasRollNum, OnRollDiceDelegate);
    }

    /// <summary>
    /// Any reported force ends the action; in the tutorials shown, the actual total comes from a
    /// RollDiceAction queued after it.
    /// </summary>
    private void OnRollDiceDelegate(int force)
    {
        HandleDone();
    }
}
