/*
 * Starts at OK = 1, so a default 0 matches neither member.
 */
namespace protocol
{
	public enum GetRandRoomEnum
	{
		OK = 1,
		ROOM_FULL = 2
	}
}
