/*
 * Quick-match room screen: on enable it resets every slot and shows lock overlays on the slots
 * beyond the room's capacity, and it unlocks one slot when the room grows.
 */
using UnityEngine;
using protocol;

public class QuickRoomScene : UIRoomScene {
    public override void OnRoomEnable()
    {
        foreach (QuickRoomItem item in playerBeh.lists)
        {
            item.Init();
        }

        switch (RoomModule.Instance().RoomType)
        {
            // Slots are zero-based: a two-player room locks slots 2 and 3, a three-player room
            // locks slot 3, and a four-player room locks none.
            case RoomType.Two:
                ((QuickRoomItem)playerBeh.lists[2]).ShowLockUI();
                ((QuickRoomItem)playerBeh.lists[3]).ShowLockUI();
                break;
            case RoomType.Three:
                ((QuickRoomItem)playerBeh.lists[3]).ShowLockUI();
                break; 
            case RoomType.Four:
                break;
        }
    }

    public override void UnLockPosition()
    {
        LogModule.LogAssert(RoomModule.Instance().RoomType != RoomType.Three || RoomModule.Instance().RoomType != RoomType.Four, "UnLockRoomType is error!" + RoomModule.Instance().RoomType);

        switch (RoomModule.Instance().RoomType)
        {
            // Growing to three opens slot 2 and growing to four opens slot 3; other room types
            // change nothing.
            case RoomType.Three:
                ((QuickRoomItem)playerBeh.lists[2]).UnLockRsp();
                break;
            case RoomType.Four:
                ((QuickRoomItem)playerBeh.lists[3]).UnLockRsp();
                break;
        }
    }
}
