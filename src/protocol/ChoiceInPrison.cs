/*
 * Three prison choices numbered 0 to 2: dice, ransom, bail card.
 */
namespace protocol
{
	public enum ChoiceInPrison
	{
		ThrowDice,
		PayRansom,
		BailCard
	}
}
