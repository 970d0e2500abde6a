/*
 * Two friend-game entry outcomes: ROOM_ALREADY_FULL as 0, CREATER_QUIT_ROOM as 1.
 */
namespace protocol
{
	public enum EnterFriendGameEnum
	{
		ROOM_ALREADY_FULL,
		CREATER_QUIT_ROOM
	}
}
