/*
 * Ten tile kinds, start as 0 through doubletime as 9.
 */
namespace config
{
	public enum TileTypeEnum
	{
		start,
		city,
		gaming,
		view1,
		view2,
		control,
		change,
		transmit,
		tax,
		doubletime
	}
}
