/*
 * Handles a successful room entry. It loads the server's room data into RoomModule, runs any
 * one-shot friend-join callback and pushes the room window. It then sets this client's quit
 * countdown and, when allowed, registers its timer.
 */
using System.Collections.Generic;
using protocol;
using zillionaire.module.enterRoom.scene;


public class RoomEnterRoomHandler : IMessageHandler
{
    public delegate void EnterFriendRoomDele();
    /// <summary>
    /// A one-shot action set by the invitation flow and run after the next successful entry; the
    /// error and purchase-failure handlers clear it.
    /// </summary>
    public static EnterFriendRoomDele enterFriendRoomDele = null;

    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CEnterRoom enterResult = recMes.Base as S2CEnterRoom;

        // Logs each player entry for debugging only.
        foreach (KeyValuePair<PlayerEnum, PlayerIntroDTO> kvp in enterResult.CurPlayersInfo)
        {
            UnityEngine.Debug.Log(kvp.Value);
        }
        RoomModule.Instance().InitRoomData(enterResult.RoomType,
            enterResult.MapConfigId, enterResult.HostPlayerIndex, enterResult.CurPlayersInfo);

        // Runs before the isInvited check below, so EnterFriendRoomSuccess can set isInvited and
        // the fight level data that the check relies on.
        if (enterFriendRoomDele != null)
        {
            enterFriendRoomDele();
            enterFriendRoomDele = null;
        }

        //创房间没进房间
        if (RoomModule.Instance().isInvited)
        {
            Window pushWindow = RoomModule.Instance().GetPushWindow(false, 
                enterResult.RoomType == RoomType.Team, false);
           
            WindowManagerBeh.Instance().PushWindow(pushWindow);
        }
        else
        {
            // A creation condition on the current level data means this client created the room,
            // which selects the creation variant of the pushed window.
            bool isCreatScene = RoomModule.Instance().fightLevelData.GetFightCondition() is BaseCreatFightCondition;
            Window pushWindow = RoomModule.Instance().GetPushWindow(isCreatScene,
                enterResult.RoomType == RoomType.Team, false);
            WindowManagerBeh.Instance().PushWindow(pushWindow);
        }

        bool amIHost = RoomModule.Instance().AmIHost();
        //有我则赋上我的时间
        RoomModule.Instance().playerLeftTime = amIHost ?
            RoomModule.Instance().HostQuitRoomDuration : RoomModule.Instance().PlayerQuitRoomDuration;
        if (RoomModule.Instance().CanHostRegist() || RoomModule.Instance().CanPlayerRegist())
            //只有不在创房间场景我不是房主才需要注册自己的开始时间
            RoomModule.Instance().RoomRegistTime();
    }

}
