/*
 * Replaces the room's players and host with the server's copy, keeping the room type and, through
 * the empty map ID, the current map.
 */
using System;
using UnityEngine;
using protocol;

/// <summary>
/// 同步RoomIntroInfo
/// </summary>
public class RoomSyncIntroHandle: IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage tm = (ReceiverMessage)message;
        S2CRoomIntroInfo msg = (S2CRoomIntroInfo)tm.Base;

        RoomModule.Instance().InitRoomData(RoomModule.Instance().RoomType, String.Empty, msg.HostPlayerIndex, msg.CurPlayersInfo);
    }
}
