/*
 * Two treasure draw types: Diamond as 0 and Key as 1.
 */
namespace protocol
{
	public enum DrawTreasureType
	{
		Diamond,
		Key
	}
}
