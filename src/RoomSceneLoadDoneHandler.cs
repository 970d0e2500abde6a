/*
 * Starts the room UI with the current players once the room scene reports it has loaded. It does
 * nothing if no window manager or room scene window is present.
 */
using UnityEngine;
using protocol;

/// <summary>
/// 房间场景加载完成
/// </summary>
public class RoomSceneLoadDoneHandler: IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        LogModule.Log("ROOM Scene load done!");
        if (WindowManagerBeh.Instance() != null)
        {
            UIRoomScene uiRoom = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if (uiRoom != null)
            {
                uiRoom.StartRoom(RoomModule.Instance().CurPlayerIntroDTODict);
            }
        }
    }
}
