/*
 * Rank types in the order Up, Down, Middle, so Middle is 2, not 1.
 */
namespace protocol
{
	public enum RankType
	{
		Up,
		Down,
		Middle
	}
}
