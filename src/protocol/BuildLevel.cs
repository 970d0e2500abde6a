/*
 * Build levels whose values equal their numbers, Level0 as 0 to Level5 as 5.
 */
namespace protocol
{
	public enum BuildLevel
	{
		Level0,
		Level1,
		Level2,
		Level3,
		Level4,
		Level5
	}
}
