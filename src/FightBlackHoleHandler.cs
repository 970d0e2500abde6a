/*
 * Moves the black hole on the star map: an existing one is closed when the message marks removed
 * tile indexes, the new entrance and exit indexes are stored on FightModule, and the hole is shown
 * there.
 */
using UnityEngine;
using protocol;
using config;

public class FightBlackHoleHandler : AbsFightMessageHandler {


    public FightBlackHoleHandler()
        : base() {

    }

    public override void HandleFightMessage(ReceiverMessage revMessage) {

        S2CBlackHole s2CBlackHole = (S2CBlackHole)revMessage.Base;

        BlackHoleBeh blackHole = StarMapBeh.Instance().blackHole;
        BlackHoleEntranceBeh blackHoleEntrance = blackHole.blackHoleEntrance;
        BlackHoleExportBeh blackHoleExport = blackHole.blackHoleExport;

        // A set removedEnterTileIndex must come with removedExitTileIndex; otherwise the assert
        // logs the whole message.
        if (s2CBlackHole.__isset.removedEnterTileIndex) {
            LogModule.LogAssert(s2CBlackHole.__isset.removedExitTileIndex, "Error S2CBlackHole: " + s2CBlackHole.ToString());

            blackHole.Close();
        }

        FightModule.Instance().BlackHoleEnterTileIndex = s2CBlackHole.EnterTileIndex;
        FightModule.Instance().BlackHoleExitTileIndex = s2CBlackHole.ExitTileIndex;

        blackHole.Show(s2CBlackHole.EnterTileIndex, s2CBlackHole.ExitTileIndex);

        HandleDone();
    }
}
