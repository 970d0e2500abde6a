/*
 * Two start point states: Build as 0 and HavaNoTile as 1.
 */
namespace protocol
{
	public enum StartPointStatus
	{
		Build,
		HavaNoTile
	}
}
