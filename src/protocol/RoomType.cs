/*
 * Room kinds; Two, Three and Four have values 1, 2 and 3.
 */
using System;
namespace protocol
{
	public enum RoomType
	{
		Random,
		Two,
		Three,
		Four,
		Team
	}
}
