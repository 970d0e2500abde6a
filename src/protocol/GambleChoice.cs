/*
 * Gamble choices: Left as 0 and Right as 1.
 */
namespace protocol
{
	public enum GambleChoice
	{
		Left,
		Right
	}
}
