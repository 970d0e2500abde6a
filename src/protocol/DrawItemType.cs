/*
 * Three draw kinds, Cheap to Expensive, numbered 0 to 2.
 */
namespace protocol
{
	public enum DrawItemType
	{
		Cheap,
		Medium,
		Expensive
	}
}
