/*
 * Starts at Link = 1, so Game is 2 through Statistic as 6.
 */
namespace protocol
{
	public enum ServerType
	{
		Link = 1,
		Game,
		Center,
		Room,
		Balance,
		Statistic
	}
}
