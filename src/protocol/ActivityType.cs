/*
 * Ten activity kinds, Login as 0 through OccupyScenery as 9.
 */
namespace protocol
{
	public enum ActivityType
	{
		Login,
		RequestFriend,
		GiveClover,
		BuyFightItem,
		DrawItem,
		FusionItem,
		Fight,
		OccupyColor,
		OccupyLine,
		OccupyScenery
	}
}
