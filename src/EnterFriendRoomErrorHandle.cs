/*
 * Handles a rejected attempt to join a friend's room. It drops the pending join callback, then
 * shows a centered translated tip when the creator has left or the room is full. Any other state
 * is logged as a warning.
 */
using protocol;
using config;
using zillionaire.module.main;

public class EnterFriendRoomErrorHandle : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CEnterFriendGame enterStatus = recMes.Base as S2CEnterFriendGame;
        // Clearing the callback keeps RoomEnterRoomHandler from running a stale success action on
        // a later, unrelated room entry; it is cleared even when no window manager exists.
        RoomEnterRoomHandler.enterFriendRoomDele = null;
        if (WindowManagerBeh.Instance() != null)
        {
            // Passed to the tip so it knows whether the main window is currently on top.
            bool isInMainWindow = WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>() != null;
            switch (enterStatus.State)
            {
                case EnterFriendGameEnum.CREATER_QUIT_ROOM:
                    {
                        WindowCommonUI.Instance().TipsScreenCenter(WindowCommonUI.Instance().transform, Config.GetTranslateDescription("TL200022"), isInMainWindow);
                        break;
                    }
                case EnterFriendGameEnum.ROOM_ALREADY_FULL:
                    {
                        WindowCommonUI.Instance().TipsScreenCenter(WindowCommonUI.Instance().transform, Config.GetTranslateDescription("TL200021"),isInMainWindow);
                        break;
                    }
                default:
                    {
                        LogModule.LogWarning("Receive friend invite has er" + enterStatus.State, null);
                        break;
                    }
            }
        }
    }
}
