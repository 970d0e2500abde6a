/*
 * Card kinds, numbered from 0 upward in declaration order.
 */
namespace config
{
	public enum CardTypeEnum
	{
		AngelCard,
		DefenseCard,
		BailCard,
		HalfFareCard
	}
}
