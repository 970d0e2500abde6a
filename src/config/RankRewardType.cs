/*
 * Rank reward kinds; Diamond, with value 0, is the only member.
 */
namespace config
{
	public enum RankRewardType
	{
		Diamond
	}
}
