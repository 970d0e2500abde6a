/*
 * Handles a failed room-creation reply. A missing creation ticket opens the shortage popup for
 * creation tickets, and any other status is logged as an exception together with its code.
 */
using protocol;

public class CreateRoomErrorHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CCreateRoom creatRoomStatus = recMes.Base as S2CCreateRoom;
        ResponseCode statusCode = creatRoomStatus.Status;
        switch (statusCode)
        {
            case ResponseCode.LACK_CREATE_ROOM_TICKET:
                {
                    WindowCommonUI.Instance().lessCreatTicket.Show();
                    break;
                }
            default:
                {
                    LogModule.LogException("Error Create Room" + creatRoomStatus.Status, null);
                    break;
                }
        }
    }
}
