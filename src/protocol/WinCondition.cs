/*
 * Three win conditions, 0 to 2; ActivityType lists matching occupy kinds at 7 to 9.
 */
namespace protocol
{
	public enum WinCondition
	{
		OccupyColor,
		OccupyLine,
		OccupyScencery
	}
}
