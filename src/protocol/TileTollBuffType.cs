/*
 * Four toll buff kinds, RandomCelebration as 0 through Disaster as 3.
 */
namespace protocol
{
	public enum TileTollBuffType
	{
		RandomCelebration,
		Olympic,
		Group,
		Disaster
	}
}
