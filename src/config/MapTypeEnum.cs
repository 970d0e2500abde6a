/*
 * Three map kinds numbered 0 to 2; MapTypeEnum1 matches it member for member.
 */
namespace config
{
	public enum MapTypeEnum
	{
		Star,
		WorldCity,
		CountryCity
	}
}
