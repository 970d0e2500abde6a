/*
 * Processes a player leaving the room and routes the work by who left. If it is this client,
 * MyQuit shows an auto-quit tip, resets RoomModule and closes the room window. If it is the host,
 * OldHostQuit hands the room to the new host; otherwise NotOldHostQuit removes the player. Both of
 * these paths remove the player through Quit and refresh the loaded room screen.
 */
using System;
using System.Collections.Generic;
using protocol;
using zillionaire.core.window;
using zillionaire.module.enterRoom.scene;
using zillionaire.module.shop;

public class RoomQuitHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CQuitRoom quitRoom = recMes.Base as S2CQuitRoom;
        LogModule.Log("receive quit room: " +
            quitRoom.PlayerIndex.ToString() + " newHost: " + quitRoom.HostPlayerIndex.ToString());
        LogModule.LogAssert(quitRoom.PlayerIndex != PlayerEnum.None,
            "Error Player Index: " + quitRoom.PlayerIndex);
        // When this client holds no seat, there is no room state to update, so the message is
        // ignored.
        if (RoomModule.Instance().MyPlayerIndex == PlayerEnum.None) return;
        if (quitRoom.PlayerIndex == RoomModule.Instance().MyPlayerIndex)
        {
            //退出的是我自己
            MyQuit();
        }
        else
        {
            //没有我提出房间
            NoMyQuit(quitRoom.PlayerIndex, quitRoom.HostPlayerIndex);
        }
    }

    private void MyQuit()
    {
        WindowManagerBeh wMgr = WindowManagerBeh.Instance();
        UIRoomScene pushedRoom = null;
        UIRoomScene curRoom = null;
        Window lastWindow = Window.NULL;
        // Without a window manager, both room references stay null and lastWindow stays
        // Window.NULL.
        if (wMgr != null)
        {
            pushedRoom = (UIRoomScene)wMgr.GetWindow(RoomModule.Instance().pushRoomWindow);
            curRoom = wMgr.GetCurrentUIWindow<UIRoomScene>();
            lastWindow = wMgr.GetLastWindow();
        }

        // Either a host or a guest countdown may be registered, so whichever one exists is removed
        // before leaving.
        if (RoomModule.Instance().CanHostRegist() || RoomModule.Instance().CanPlayerRegist())
        {
            RoomModule.Instance().RoomUnRegistTime();
        }

        bool amIHost = RoomModule.Instance().AmIHost();

        if (RoomModule.Instance().isAutoQuit)
        {
            // The tip is told whether the main window was the last window; its text differs for a
            // host and a guest.
            bool isInMainWindow = lastWindow == Window.MAIN;

            string des = amIHost ? config.Config.GetTranslateDescription("6000017") : config.Config.GetTranslateDescription("6000018");
            WindowCommonUI commonUI = WindowCommonUI.Instance();
            if (commonUI != null)
            {
                commonUI.TipsScreenCenter(commonUI.transform, des, isInMainWindow);
            }
        }
        
        // Placed before ResetData, so the room screen handles the quit before the room data is
        // reset.
        if (pushedRoom != null && pushedRoom.HasLoadDone)
        {
            pushedRoom.QuitedPlayer(RoomModule.Instance().MyPlayerIndex);
        }
        RoomModule.Instance().ResetData();

        // The same loaded check guards the cleanup. Clearing HasLoadDone makes later room messages
        // skip this window until it loads again.
        if (pushedRoom != null && pushedRoom.HasLoadDone)
        {
            pushedRoom.CancelGetQuitTime();
            pushedRoom.dialoguePanel.ClearDialogueLabel();
            pushedRoom.HasLoadDone = false;
            pushedRoom.bottomAdd.addDiamondBtn.collider.enabled = true;

            UIShopScript shop = (UIShopScript)WindowManagerBeh.Instance().GetWindow(Window.SHOP);
            if (shop != null)
            {
                shop.OnHome = null;
            }
        }

        // curRoom can only be non-null when a manager exists, so PopWindow is safe to reach. If
        // the room is not on top, the stored window id goes to PopInStack and is then cleared.
        if (curRoom != null)
        {
            wMgr.PopWindow();
        }
        else
        {
            if (wMgr != null)
            {
                wMgr.PopInStack(RoomModule.Instance().pushRoomWindow);
            }
            RoomModule.Instance().pushRoomWindow = Window.NULL;
        }
    }

    private void NoMyQuit(PlayerEnum quitPlayerIndex, PlayerEnum newHostIndex)
    {
        // Compared against the host index before it changes, because OldHostQuit overwrites
        // HostPlayerIndex.
        if(quitPlayerIndex == RoomModule.Instance().HostPlayerIndex)
        {
            OldHostQuit(quitPlayerIndex, newHostIndex);
        }
        else
        {
            NotOldHostQuit(quitPlayerIndex);
        }
    }

    private void OldHostQuit(PlayerEnum quitIdx, PlayerEnum newHostIdx)
    {
        WindowManagerBeh wMgr = WindowManagerBeh.Instance();
        UIRoomScene room = null;
        if (wMgr != null)
        {
            room = wMgr.GetCurrentUIWindow<UIRoomScene>();
        }
        LogModule.Log("old host quit!");
        //旧房主退出了房间换了新的房主
        //有我则赋上我的时间
        if (newHostIdx == RoomModule.Instance().MyPlayerIndex)
        {

            //有我时，我自己应该提前开始的开始时间
            //  我是如果不是房主的话，我肯定注册了准备时间(不在创房间场景)
            if (RoomModule.Instance().CanPlayerRegist())
            {
                RoomModule.Instance().RoomUnRegistTime();
            }

            // This client, now the host, counts down from the full host duration.
            RoomModule.Instance().playerLeftTime = RoomModule.Instance().HostQuitRoomDuration;
            // 不需要设置时间退房间不需要注册时间
        }

        // 旧房主退出，先设置房主，如果我是新的新主那么初始化新UI
        RoomModule.Instance().HostPlayerIndex = newHostIdx;
        // The new host is recorded first, so RoomModule already names it when the old host is
        // removed and its status is set to Preparing.
        Quit(quitIdx);
        // 房主一定的是处于准备状态
        RoomModule.Instance().SetPlayerStatus(newHostIdx, PlayerStatus.Preparing);
        
        //界面刷新
        if (room != null && room.HasLoadDone)
        {
            room.QuitedHostPlayer(quitIdx, newHostIdx);
        }
    }

    private void NotOldHostQuit(PlayerEnum quitIdx)
    {
        WindowManagerBeh wMgr = WindowManagerBeh.Instance();
        UIRoomScene room = null;
        if (wMgr != null)
        {
            room = wMgr.GetCurrentUIWindow<UIRoomScene>();
        }
        LogModule.Log("not me quit, not old host quit!");
        // 如果我自己为房主，则需要把时间重置为等待其它玩家退出的
        if (RoomModule.Instance().CanHostRegist())
        {
            RoomModule.Instance().RoomUnRegistTime();
            //有我的话我自己应该提前开始的开始时间
            RoomModule.Instance().playerLeftTime = RoomModule.Instance().HostQuitRoomDuration;
            LogModule.Log("im the old host");
        }
         //无论我是不是房主，只要有人退出就需要重置准备时间
        Quit(quitIdx);
        // Removal happens before the screen update, so the screen works from the reduced player
        // dictionary.
        if (room != null && room.HasLoadDone)
        {
            room.QuitedPlayer(quitIdx);
        }
    }

    private void Quit(PlayerEnum playerIndex)
    {
        Dictionary<PlayerEnum, PlayerIntroDTO> dict = RoomModule.Instance().CurPlayerIntroDTODict;
        LogModule.LogAssert(dict.ContainsKey(playerIndex), 
            "Not Contains: " + playerIndex);
        // Dictionary.Remove does nothing for an absent index, so only the assert reports that
        // case.
        dict.Remove(playerIndex);
    }
     
}
