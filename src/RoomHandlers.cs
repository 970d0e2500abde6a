/*
 * Handles room messages from the server. Each handler casts the ReceiverMessage's Base to its
 * expected S2C type and updates RoomModule's shared data, then tells the UIRoomScene only if that
 * scene is the current window. The quit handler splits into three cases: the local player leaving,
 * the host leaving with a new host named, or another guest leaving. In each case it keeps
 * CurPlayerIntroDTODict, HostPlayerIndex and playerLeftTime in step before the scene is told. The
 * two invitation handlers only show a translated tip for two failure states, and ChatMessage holds
 * a sender index and text that cannot change after construction.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;

public class FightGetRandomPlayerHandle : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage receiverMessage = message as ReceiverMessage;
        S2CGetRandomPlayer getRandomRsp = receiverMessage.Base as S2CGetRandomPlayer;
        // The room module changes even when no room scene is open; only the ShowRandomRsp call
        // depends on the current window.
        RoomModule.Instance().ModifyToEnterCondition();
        if (WindowManagerBeh.Instance() != null)
        {
            UIRoomScene roomScene = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if(roomScene != null)
            {
                roomScene.ShowRandomRsp();
            }
            
        }
    }
}

public class RoomCreateHandler : IMessageHandler
{
  
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage receiverMessage = message as ReceiverMessage;
        S2CCreateRoom create = receiverMessage.Base as S2CCreateRoom;
        // A missing ticket opens the ticket window, OK needs nothing further here, and every other
        // status is logged as an exception.
        switch (create.Status)
        {
            case ResponseCode.LACK_CREATE_ROOM_TICKET: 
                WindowCommonUI.Instance().lessCreatTicket.Show();
                break;
            case ResponseCode.OK: break;
            default: LogModule.LogException("Error Create Room", null); break;
        }
    }
}

public class RoomNewPlayerEnterRoomHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage receiverMessage = message as ReceiverMessage;
        S2CNewPlayerEnterRoom newPlayerEnterRoom = receiverMessage.Base as S2CNewPlayerEnterRoom;

        // The dictionary is updated first and without condition, so the room data holds the
        // newcomer even when no room scene is current.
        NewPlayerEnterRoom(newPlayerEnterRoom.NewPlayer);

        if (WindowManagerBeh.Instance() != null)
        {
            UIRoomScene roomScene = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if (roomScene != null)
            {
                roomScene.NewPlayerEnteredRoom(newPlayerEnterRoom.NewPlayer);
            }
        }
    }

    /// <summary>
    /// Asserts that the room already lists at least one player, that the newcomer's index is not
    /// taken, and that the count is not already the room type's guest count plus one. The entry is
    /// keyed by its PlayerIndex, and Dictionary.Add throws ArgumentException if that key already
    /// exists.
    /// </summary>
    private void NewPlayerEnterRoom(PlayerIntroDTO newPlayer)
    {
        Dictionary<PlayerEnum, PlayerIntroDTO> dict = RoomModule.Instance().CurPlayerIntroDTODict;
        LogModule.LogAssert(dict != null && dict.Count > 0, "Error Current Player In Room: " + dict);
        LogModule.LogAssert(!dict.ContainsKey(newPlayer.PlayerIndex), "Already contains: " + newPlayer.PlayerIndex);
        LogModule.LogAssert(RoomModule.Instance().CurPlayerIntroDTODict.Count
            != RoomModule.Instance().GetGuestCountByRoomType() + 1, "The room has full, but new player enter" + RoomModule.Instance().RoomType);
        dict.Add(newPlayer.PlayerIndex, newPlayer);
    }
}

public class RoomQuitRoomHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage receiverMessage = message as ReceiverMessage;
        S2CQuitRoom quitRoom = receiverMessage.Base as S2CQuitRoom;
        LogModule.Log("receive quit room: " + quitRoom.PlayerIndex + " newHost: " + quitRoom.HostPlayerIndex);
        LogModule.LogAssert(quitRoom.PlayerIndex != PlayerEnum.None, "Error Player Index: " + quitRoom.PlayerIndex);
        // A local index of None means there is no room data to update, so the message is dropped.
        if (RoomModule.Instance().MyPlayerIndex == PlayerEnum.None)
        {
            return;
        }

        if (quitRoom.PlayerIndex == RoomModule.Instance().MyPlayerIndex) //If im quit room
        {
            MyQuit();
        }
        else
        {
            NoMyQuit(quitRoom.PlayerIndex, quitRoom.HostPlayerIndex);
        }
    }

    /// <summary>
    /// The room timer is unregistered in two cases: for the host when everyone is prepared, and for
    /// a guest whose own status is Preparing. Tips appear only when isAutoQuit is set, with 6000017
    /// for the host and 6000018 for a guest. The last tip argument is true only when the last
    /// window is MAIN.
    /// </summary>
    private void MyQuit()
    {
        UIRoomScene roomScene = null;
        if (WindowManagerBeh.Instance() != null)
        {
            roomScene = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
        }

        if (RoomModule.Instance().AmIHost()) //If im host, cant get quit time
        {
            if (RoomModule.Instance().IsAllPrepared() && roomScene != null)
            {
                roomScene.RoomUnRegistTime();
            }
            LogModule.Log("im the host, i quit!");
        }
        else
        {
            PlayerIntroDTO dto = RoomModule.Instance().GetMyself();
            if (dto.Status == protocol.PlayerStatus.Preparing && roomScene != null)
            {
                roomScene.RoomUnRegistTime();
            }
            LogModule.Log("im not host,i quit, my status is: " + dto.Status);
        }

        // 如果是自己主动退出房间的话不显示提示消息框
        if (RoomModule.Instance().isAutoQuit)
        {
            if (WindowManagerBeh.Instance().GetLastWindow() != Window.MAIN)
            {
                if (RoomModule.Instance().AmIHost())
                {
                    WindowCommonUI.Instance().TipsScreenCenter(WindowCommonUI.Instance().transform, config.Config.GetTranslateDescription("6000017"), false);
                }
                else
                {
                    WindowCommonUI.Instance().TipsScreenCenter(WindowCommonUI.Instance().transform, config.Config.GetTranslateDescription("6000018"), false);
                }
                
            }else {
                if (RoomModule.Instance().AmIHost())
                {
                    WindowCommonUI.Instance().TipsScreenCenter(WindowCommonUI.Instance().transform, config.Config.GetTranslateDescription("6000017"), true);
                }
                else
                {
                    WindowCommonUI.Instance().TipsScreenCenter(WindowCommonUI.Instance().transform, config.Config.GetTranslateDescription("6000018"), true);
                }
            }
           
        }
        // Every check that reads room data, such as AmIHost and GetMyself, has already run before
        // this reset. The window is popped only when the room scene was current.
        RoomModule.Instance().ResetData();
        if (roomScene != null)
        {
            WindowManagerBeh.Instance().PopWindow();
            roomScene.CancelGetQuitTime();
        }
    }

    private void NoMyQuit(PlayerEnum quitPlayerIndex, PlayerEnum newHostIndex)
    {
        // Compared against HostPlayerIndex before OldHostQuit replaces it, so this still sees the
        // leaving host.
        if (quitPlayerIndex == RoomModule.Instance().HostPlayerIndex) //Old Host Quit
        {
            OldHostQuit(quitPlayerIndex, newHostIndex);
        }
        else //Not Old Host Quit
        {
            NotOldHostQuit(quitPlayerIndex);
        }
    }

    /// <summary>
    /// HostPlayerIndex switches to the new host first. If the new host is the local player, its
    /// status is read before the promotion to Preparing; when that status was Preparing, the timer
    /// is unregistered. playerLeftTime is set to HostQuitRoomDuration either way. The old host's
    /// entry is then removed and the scene gets both indices.
    /// </summary>
    private void OldHostQuit(PlayerEnum quitIdx, PlayerEnum newHostIdx)
    {
        UIRoomScene roomScene = null;
        if (WindowManagerBeh.Instance() != null)
        {
            roomScene = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
        }
        LogModule.Log("old host quit!");
        RoomModule.Instance().HostPlayerIndex = newHostIdx;
        Dictionary<PlayerEnum, PlayerIntroDTO> dict = RoomModule.Instance().CurPlayerIntroDTODict;
        LogModule.LogAssert(dict.ContainsKey(newHostIdx), "Not Contains New Host: " + newHostIdx);

        if (newHostIdx == RoomModule.Instance().MyPlayerIndex) //New host is me
        {
            LogModule.Log("the new host is me!");
            PlayerIntroDTO dto = null;
            LogModule.LogAssert(dict.TryGetValue(newHostIdx, out dto), "Not Contains: " + newHostIdx);
            if (dto.Status == protocol.PlayerStatus.Preparing && roomScene != null)
            {
                roomScene.RoomUnRegistTime();
            }

            RoomModule.Instance().playerLeftTime = RoomModule.Instance().HostQuitRoomDuration;
        }

        Quit(quitIdx);
        RoomModule.Instance().SetPlayerStatus(newHostIdx, PlayerStatus.Preparing);
        if (roomScene != null)
        {
            roomScene.QuitedHostPlayer(quitIdx, newHostIdx);
        }
        
       
    }

    private void NotOldHostQuit(PlayerEnum quitIdx)
    {
        UIRoomScene roomScene = null;
        if (WindowManagerBeh.Instance() != null)
        {
            roomScene = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
        }
        LogModule.Log("not me quit, not old host quit!");
        // IsAllPrepared is checked before Quit removes the leaving player, so the leaving player
        // still counts toward it.
        if (RoomModule.Instance().AmIHost()) //im host, not old host quit	
        {
            if (RoomModule.Instance().IsAllPrepared())
            {
                if (roomScene != null)
                {
                    roomScene.RoomUnRegistTime();
                }
                RoomModule.Instance().playerLeftTime = RoomModule.Instance().HostQuitRoomDuration;
            }

            LogModule.Log("im the old host");
        }
        Quit(quitIdx);

        if (WindowManagerBeh.Instance() != null)
        {
            UIRoomScene roomScene_ = WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>();
            if (roomScene_ != null)
            {
                roomScene_.QuitedPlayer(quitIdx);
            }
        }
    }

    /// <summary>
    /// Dictionary.Remove returns false rather than throwing when the key is absent, so only the
    /// assert reports a missing player.
    /// </summary>
    private void Quit(PlayerEnum playerIndex)
    {
        Dictionary<PlayerEnum, PlayerIntroDTO> dict = RoomModule.Instance().CurPlayerIntroDTODict;
        LogModule.LogAssert(dict.ContainsKey(playerIndex), "Not Contains: " + playerIndex);
        dict.Remove(playerIndex);
    }
}


public class RoomEnterInvitationRoomHandle : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage receiverMessage = message as ReceiverMessage;
        S2CEnterFriendGame enterResp = receiverMessage.Base as S2CEnterFriendGame;
        // Cleared before anything else and whether or not a window manager exists.
        RoomEnterRoomHandler.enterFriendRoomDele = null;

        if (WindowManagerBeh.Instance() != null)
        {
            // Tips are always parented to the common UI here; isUIMain only sets their last
            // argument. TL200022 covers a creator who left and TL200021 a full room, and any other
            // state is logged as a warning.
            bool isUIMain = WindowManagerBeh.Instance().GetCurrentUIWindow<zillionaire.module.main.UIMainScript>() == null ? false:true;
            switch (enterResp.State)
            {
               case EnterFriendGameEnum.CREATER_QUIT_ROOM:
                WindowCommonUI.Instance().TipsScreenCenter(WindowCommonUI.Instance().transform,
                    config.Config.GetTranslateDescription("TL200022"), isUIMain);
               break;
               case EnterFriendGameEnum.ROOM_ALREADY_FULL:
                   WindowCommonUI.Instance().TipsScreenCenter(WindowCommonUI.Instance().transform,
                    config.Config.GetTranslateDescription("TL200021"), isUIMain);
               break;
              default:LogModule.LogWarning("Receive friend invite has er", string.Empty); break;
            }
        }
    }
}

public class RoomReceiveInviteHandle : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage receiverMessage = message as ReceiverMessage;
        S2CEnterFriendGame enterResp = receiverMessage.Base as S2CEnterFriendGame;

        if (WindowManagerBeh.Instance() != null)
        {
            zillionaire.module.main.UIMainScript mainScript = WindowManagerBeh.Instance().GetCurrentUIWindow<zillionaire.module.main.UIMainScript>();
            bool isUIMain = mainScript == null ? false : true;
            // Unlike RoomEnterInvitationRoomHandle, this handler parents the tip to the main
            // screen when that screen is current, and it does not clear enterFriendRoomDele.
            Transform tipsParent = isUIMain ? mainScript.transform : WindowCommonUI.Instance().transform;
            switch (enterResp.State)
            {
                case EnterFriendGameEnum.CREATER_QUIT_ROOM:
                    WindowCommonUI.Instance().TipsScreenCenter(tipsParent,
                        config.Config.GetTranslateDescription("TL200022"), isUIMain);
                    break;
                case EnterFriendGameEnum.ROOM_ALREADY_FULL:
                    WindowCommonUI.Instance().TipsScreenCenter(tipsParent,
                     config.Config.GetTranslateDescription("TL200021"), isUIMain);
                    break;
                default: LogModule.LogWarning("Receive friend invite has er", string.Empty); break;
            }
        }
    }
}

/// <summary>
/// Both fields are set only by the constructor and exposed through getters, so a message cannot
/// change after creation.
/// </summary>
public class ChatMessage : AbsMessage
{
    protocol.PlayerEnum playerIndex;
    string content;

    public ChatMessage(protocol.PlayerEnum playerIndex, string content)
    {
        this.playerIndex = playerIndex;
        this.content = content;
    }

    public protocol.PlayerEnum PlayerIndex
    {
        get { return this.playerIndex; }
    }

    public string Content
    {
        get {
            return this.content;
        }
    }
}
