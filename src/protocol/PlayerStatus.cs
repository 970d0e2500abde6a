/*
 * Seven player states, Preparing as 0 through Deal as 6.
 */
namespace protocol
{
	public enum PlayerStatus
	{
		Preparing,
		Ready,
		Playing,
		Auto,
		Broke,
		QiutFight,
		Deal
	}
}
