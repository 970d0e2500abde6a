/*
 * Three count kinds; GOLD (0) and DIAMOND (1) match CurrencyTypeEnum's numbers.
 */
namespace config
{
	public enum CountType
	{
		GOLD,
		DIAMOND,
		REWARDID
	}
}
