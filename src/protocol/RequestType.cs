/*
 * Twelve request kinds numbered 0 to 11, LoadUserFriend first and GetUserRank last.
 */
namespace protocol
{
	public enum RequestType
	{
		LoadUserFriend,
		LoadFriendRequest,
		SreachFriend,
		Suggestion,
		ChangeSuggestion,
		ChangeSuggestionRandom,
		NewFriend,
		NewFriendAddOk,
		SendGift,
		SendClover,
		GetRank,
		GetUserRank
	}
}
