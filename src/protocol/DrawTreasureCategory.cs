/*
 * Two treasure draw categories: Normal as 0 and Super as 1.
 */
namespace protocol
{
	public enum DrawTreasureCategory
	{
		Normal,
		Super
	}
}
