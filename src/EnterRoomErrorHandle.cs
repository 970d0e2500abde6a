/*
 * Handles a server refusal to enter a room. It logs the result, drops any pending friend-room
 * callback, and opens the matching shortage popup for blue tickets, red tickets, clovers or
 * creation tickets. Other results are only logged.
 */
using protocol;

public class EnterRoomErrorHandle : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CEnterRoomError enterRoomStatus = recMes.Base as S2CEnterRoomError;
        LogModule.Log("creat room fail" + enterRoomStatus.EnterRoomResult.ToString());
        // Reset before the UI check, so the callback is dropped even when no common UI exists.
        RoomEnterRoomHandler.enterFriendRoomDele = null;
        // Without the common UI there is nowhere to show a popup, so the handler stops after
        // logging.
        if (WindowCommonUI.Instance() == null) return;
        switch(enterRoomStatus.EnterRoomResult)
        {
            case EnterRoomEnum.LACK_BLUE_TICKET:
                {
                    WindowCommonUI.Instance().lessTicket.ShowLessTicketType(TicketType.BLUE_TICKET);
                    break;
                }
            case EnterRoomEnum.LACK_CLOVER:
                {
                    WindowCommonUI.Instance().lessClover.Show();
                    break;
                }
            case EnterRoomEnum.LACK_RED_TICKET:
                {
                    WindowCommonUI.Instance().lessTicket.ShowLessTicketType(TicketType.RED_TICKET);
                    break;
                }
            case EnterRoomEnum.LACK_CREATE_ROOM_TICKET:
                {
                    WindowCommonUI.Instance().lessCreatTicket.Show();
                    break;
                }
            default:
                {
                    LogModule.Log("enter room error:" + enterRoomStatus.EnterRoomResult.ToString());
                    break;
                }
        }
    }
}
