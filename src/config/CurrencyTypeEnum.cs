/*
 * Two currencies, GOLD as 0 and DIAMOND as 1, same as CountType.
 */
namespace config
{
	public enum CurrencyTypeEnum
	{
		GOLD,
		DIAMOND
	}
}
