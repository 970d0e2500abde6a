/*
 * Response codes with explicit values in bands: 0 OK, 1 server failure, 100–104 user name and
 * password, 120–122 nickname and role card, 130–136 currency, config and limits, 150–157 friend
 * and timing results, 170s rank, 180s room tickets, 190s codes and tasks; members keep their
 * numbers if reordered.
 */
namespace protocol
{
	public enum ResponseCode
	{
		OK = 0,
		SERVER_FAILED = 1,
		USER_NAME_EXCEPTION = 100,
		USER_NAME_EXIST = 101,
		PWD_EXCEPTION = 102,
		PWD_WRONG = 103,
		NO_USER = 104,
		NICKNAME_EXCEPTION = 120,
		NICKNAME_EXIST = 121,
		ROLE_CARD_EXCEPTION = 122,
		NOT_ENOUGH_DIAMOND = 130,
		NOT_ENOUGH_GOLD = 131,
		CONFIG_ID_NOT_EXIST = 132,
		OVERFLOW_MAX_HERO = 133,
		OVERFLOW_MAX_CLOVER = 134,
		DICE_LEVEL_MAX = 135,
		REMAINING_CD = 136,
		OUT_OF_DATE = 150,
		FRIEND_IS_FULL = 151,
		NEW_SUGGESTION = 152,
		CD_REMAINNING = 153,
		HAVE_BEEN_FRIEND = 154,
		NO_CUP = 155,
		NO_MORE_USER = 156,
		MAINTAIN = 157,
		RANK_INDEX = 170,
		RANK_RATE = 171,
		LACK_CREATE_ROOM_TICKET = 180,
		USER_HAVE_NO_ROOM = 181,
		HAVA_CREATE_ROOM_TICKET = 182,
		CODE_USED = 191,
		REWARD_BEFORE = 192,
		NO_THIS_CODE = 193,
		TASK_NOT_FINISH = 194
	}
}
