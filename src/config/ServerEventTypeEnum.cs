/*
 * Four server event kinds, OPEN_TIME as 0 through LEVEL as 3.
 */
namespace config
{
	public enum ServerEventTypeEnum
	{
		OPEN_TIME,
		FIX_TIME,
		REGISTER,
		LEVEL
	}
}
