/*
 * Applies a server notice that a friend-room position was unlocked: it updates the room type and
 * refreshes the room UI once the scene has loaded.
 */
using UnityEngine;
using protocol;

/// <summary>
/// 解锁好友房位置
/// </summary>
public class RoomUnlockPositionHandler:IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage tm = (ReceiverMessage)message;
        S2CUnLockPosition msg = (S2CUnLockPosition)tm.Base;

        // This is checked before the room type changes, because a larger room needs more ready
        // guests. When the check holds, the host's quit timer is stopped and its time is reset to
        // the full host duration.
        if (RoomModule.Instance().CanHostRegist())
        {
            RoomModule.Instance().RoomUnRegistTime();
            RoomModule.Instance().playerLeftTime = RoomModule.Instance().HostQuitRoomDuration;
        }

        RoomModule.Instance().RoomType = msg.CurRoomType;

        UIRoomScene currentWindow = null;
        if (WindowManagerBeh.Instance() != null)
        {
            currentWindow = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if (currentWindow != null && currentWindow.HasLoadDone)
            {
                currentWindow.UnLockPosition();
            }
        }
    }
}
