/*
 * Rank regions given by value (0) or by percent (1).
 */
namespace config
{
	public enum RankRegionType
	{
		RankValue,
		RankPercent
	}
}
