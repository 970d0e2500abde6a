/*
 * NONE is 0; the other seven members name room entry problems.
 */
namespace protocol
{
	public enum EnterRoomEnum
	{
		NONE,
		LACK_CLOVER,
		LACK_BLUE_TICKET,
		LACK_RED_TICKET,
		LACK_CREATE_ROOM_TICKET,
		CREATER_QUIT,
		ROOM_SERVER_DOWN,
		GAME_SERVER_DOWN
	}
}
