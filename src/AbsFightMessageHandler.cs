using UnityEngine;
using Thrift.Collections;
using protocol;
using config;

/// <summary>
/// Goodguy: I'm Only Deal Fight Message
/// Badguy: I'm Only Deal Forecast Prehandle Fight Message
/// </summary>
public abstract class AbsFightMessageHandler  {

    /// <summary>
    /// Panel opened by the current handler; HandleDone closes it and clears it, so a handler that
    /// opens a panel must store it here.
    /// </summary>
    protected AbsOperatePanelBeh curOperatePanelBeh;


    /// <summary>
    /// Handles the fight message.
    /// </summary>
    /// <param name="revMessage">Rev message.</param>
    public abstract void HandleFightMessage(ReceiverMessage revMessage);


    /// <summary>
    /// Handlers hold no message state of their own here; derived handlers keep per-message fields
    /// that their callbacks read later.
    /// </summary>
    protected AbsFightMessageHandler()
        : base() {

    }

  
    /// <summary>
    /// Call when current handle end,reset some state.and close current UIPanel.
    /// </summary>
    public virtual void HandleDone() {

        // Clearing this flag lets the fight module hand over the next message, so every path
        // through a handler must end in HandleDone.
        FightModule.Instance().IsHandling = false;

        if (this.curOperatePanelBeh != null) {
            this.curOperatePanelBeh.Close();
            this.curOperatePanelBeh = null;
        }

        UIFightSceneBeh fightSceneBeh = UIFightSceneBeh.Instance();

        // The tile prompt panel greys the room info while open, so closing it also restores that
        // grey state.
        if (fightSceneBeh.tileUIPanelBeh != null) {
            fightSceneBeh.tileUIPanelBeh.Close();
            fightSceneBeh.roomInfoPanel.SetGray(false);
        }

        if (fightSceneBeh.blackHolePanelBeh != null) {
            fightSceneBeh.blackHolePanelBeh.Close();
        }

        // Lowers any tiles raised for selection; null means no tile is kept up.
        TileLayerBeh.Instance().UpBackTiles(null);
    }


    /// <summary>
    /// Gets the current UIScene is UIFightScene
    /// </summary>
    /// <returns>The UIFightScene</returns>
    protected UIFightSceneBeh GetUIFightSceneBeh() {

        // Asserts rather than returns early, so callers still get whatever Instance returned.
        UIFightSceneBeh fightSceneBeh = UIFightSceneBeh.Instance();

        // base assert
        LogModule.LogAssert(fightSceneBeh != null, "Current UIScene is NOT UIFightScene!");

        return fightSceneBeh;
    }


    /// <summary>
    /// Gets the tile layer beh.
    /// </summary>
    /// <returns>The tile layer beh.</returns>
    protected TileLayerBeh GetTileLayerBeh() {

        UIFightSceneBeh fightSceneBeh = GetUIFightSceneBeh();
        return fightSceneBeh.tileLayerBeh;
    }


    /// <summary>
    /// Gets my role beh.
    /// </summary>
    /// <returns>The my role beh.</returns>
    protected HeroBeh GetMyRoleBeh() {

        // Looks the hero up by the local player's index, for callbacks that act only for this
        // client.
        return FightModule.Instance().GetHeroBeh(FightModule.Instance().MyPlayerIndex);
    }
}
