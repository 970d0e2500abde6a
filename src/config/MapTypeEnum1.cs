/*
 * Same members and numbers as MapTypeEnum, so values convert by a cast.
 */
namespace config
{
	public enum MapTypeEnum1
	{
		Star,
		WorldCity,
		CountryCity
	}
}
