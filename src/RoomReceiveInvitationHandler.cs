/*
 * Handles a friend's game invitation. It remembers the invited battle and shows the invite popup
 * with the player's current shortage. On acceptance it either joins directly, buys the missing
 * ticket with gold and joins after the purchase, or opens a shortage popup. After entry,
 * EnterFriendRoomSuccess stores the invited battle and its level data.
 */
using protocol;
using zillionaire.core.window;
using zillionaire.module.enterRoom.scene;
using config;

public class RoomReceiveInvitationHandler : IMessageHandler
{
    /// <summary>
    /// Overwritten by each invitation; read again when the popup is answered and when entry
    /// succeeds.
    /// </summary>
    private string invitedBattleID;

    public void HandleMessage(AbsMessage message)
    {
        ReceiverMessage recMes = message as ReceiverMessage;
        S2CFriendGameInvite friendInvite = recMes.Base as S2CFriendGameInvite;
        invitedBattleID = friendInvite.BattleConfigId;
        FriendUserInfoDTO friendInfo = DataModule.Instance().MyFriendDAO.GetFriend(friendInvite.FriendUserId);
        if (WindowCommonUI.Instance() != null)
        {
            WindowCommonUI.Instance().friendInviteBeh.Show(friendInfo, GetEnterRoomLack(), OnReceiveInvitationDelegate);
        }
    }
    private void OnReceiveInvitationDelegate(bool isReceived)
    {
        if (isReceived)
        {
            // The shortage is computed again at answer time, so resources gained while the popup
            // was open are counted.
            switch (GetEnterRoomLack())
			{
				case EnterRoomLack.None:
					{
						// 没有缺资源
						RoomModule.Instance().EnterFriendRoom();
                        // RoomEnterRoomHandler runs this once on the next successful entry and
                        // then clears it.
                        RoomEnterRoomHandler.enterFriendRoomDele = EnterFriendRoomSuccess;
						break;
					}
                case EnterRoomLack.LackClover:
					{
						// 打开缺少ro点
                        WindowCommonUI.Instance().lessClover.Show();
						break;
					}
				case EnterRoomLack.LackRedTicket:
					{
                        // For example, if RedTicketCost were 100, a player with 100 gold buys the
                        // ticket and one with 99 sees the gold popup.
                        if (DataModule.Instance().MySelfDAO.Gold >= Config.Instance().GetConfigIntValue("RedTicketCost"))
                        {
                            RoomModule.Instance().BuyTicket(TicketType.RED_TICKET);
                            // 买完票自动房间
                            LackOfConsume.buyTicketOKDele = RoomModule.Instance().EnterFriendRoom;
                            // Entry follows the purchase: RoomBuyTicketHandler calls
                            // EnterFriendRoom, and the entry reply then runs
                            // EnterFriendRoomSuccess.
                            RoomEnterRoomHandler.enterFriendRoomDele = EnterFriendRoomSuccess;
                        }
                        else
                        {
                            WindowCommonUI.Instance().lessGold.Show();
                        }
						break;
					}
				case EnterRoomLack.LackBlueTicket:
					{
                        if (DataModule.Instance().MySelfDAO.Gold >= Config.Instance().GetConfigIntValue("BlueTicketCost"))
                        {
                            RoomModule.Instance().BuyTicket(TicketType.BLUE_TICKET);
                            // 买完票自动房间
                            LackOfConsume.buyTicketOKDele = RoomModule.Instance().EnterFriendRoom;
                            RoomEnterRoomHandler.enterFriendRoomDele = EnterFriendRoomSuccess;
                        }
                        else
                        {
                            WindowCommonUI.Instance().lessGold.Show();
                        }
						break;
					}
				default:
					{
						LogModule.LogException("receive friend invite lack error:" + GetEnterRoomLack(), null);
						break;
					}
			}
        }
    }

    /// <summary>
    /// Builds fresh level data for the invited battle's mode; its constructor selects the entry
    /// condition, whose top-priority shortage is returned.
    /// </summary>
    private EnterRoomLack GetEnterRoomLack()
    {
        ModelType type = Config.Instance().GetFightingBattleConfig(invitedBattleID).ModelType;
        return BaseFightLevelData.GetFightLevelData(type).
            GetFightCondition().GetLackResult();
    }

    /// <summary>
    /// Marks the entry as invited, so RoomEnterRoomHandler pushes the non-creation window, and
    /// replaces the room's battle and level data with those of the invitation.
    /// </summary>
    private void EnterFriendRoomSuccess()
    {
        RoomModule.Instance().isInvited = true;
        RoomModule.Instance().battleID = invitedBattleID;
        FightingBattleConfig battleConf = config.Config.Instance().GetFightingBattleConfig(invitedBattleID);
        RoomModule.Instance().fightLevelData = BaseFightLevelData.GetFightLevelData(battleConf.ModelType);
    }
}
