/*
 * Applies the server's ticket purchase result. On success it copies the ticket counts and
 * currencies into the player's data, runs the after-purchase callback and refreshes the
 * level-select screen if it is showing. Diamond or gold shortages open their popups. Other
 * failures are logged and drop the pending friend-room callback.
 */
using System;
using protocol;
using zillionaire.core.window;
using zillionaire.module.enterRoom.scene;
using zillionaire.module.enterRoom;

public class RoomBuyTicketHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CBuyTicket ticket = recMes.Base as S2CBuyTicket;
        if (ticket.Result == ResponseCode.OK)
        {

            // Every balance is overwritten from the reply, whatever ticket type was bought, so the
            // local counts follow the server.
            DataModule.Instance().MySelfDAO.BlueTicketNum = ticket.BuleTicketNum;
            DataModule.Instance().MySelfDAO.RedTickeyNum = ticket.RedTicketNum;
            DataModule.Instance().MySelfDAO.CreatRoomTicketNum = ticket.CreateRoomTicketNum;
            DataModule.Instance().MySelfDAO.Gold = ticket.CurGold;
            DataModule.Instance().MySelfDAO.Diamond = ticket.CurDiamond;

            // This switch only validates the type: known types do nothing here, and an unknown
            // type is logged as an exception.
            switch (ticket.TicketType)
            {
                case TicketType.RED_TICKET:
                    break;
                case TicketType.BLUE_TICKET:
                    break;
                case TicketType.CREATE_ROOM_TICKET:
                    break;
                default:
                    LogModule.LogException("Error Buy Ticket Type: " + ticket.TicketType, null);
                    break;
            }

            // Runs after the new balances are stored, so the follow-up set by
            // RoomReceiveInvitationHandler, which enters the friend's room, starts with the
            // updated tickets.
            if (LackOfConsume.buyTicketOKDele != null) LackOfConsume.buyTicketOKDele();

            WindowManagerBeh wMgr = WindowManagerBeh.Instance();
            if (wMgr != null)
            {
                UIFightLevelSelectScene selScen = wMgr.GetCurrentUIWindow<UIFightLevelSelectScene>();
                if (selScen != null)
                {
                    selScen.UpdateTicketUI();
                    selScen.bottomAddScript.UpdateBottom();
                }
            }
        }
        else if (ticket.Result == ResponseCode.NOT_ENOUGH_DIAMOND)
        {
            WindowCommonUI.Instance().lessDiamond.Show();
        }
        else if (ticket.Result == ResponseCode.NOT_ENOUGH_GOLD)
        {
            WindowCommonUI.Instance().lessGold.Show();
        }
        else
        {
            LogModule.LogWarning("buy ticket fail:" + ticket.Result.ToString(), string.Empty);
            // A failed purchase ends the buy-then-join flow, so the pending join success action is
            // dropped as well.
            RoomEnterRoomHandler.enterFriendRoomDele = null;
        }
    }
}
