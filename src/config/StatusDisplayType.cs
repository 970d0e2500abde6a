/*
 * Two status display places: HeadBubble as 0 and Center as 1.
 */
namespace config
{
	public enum StatusDisplayType
	{
		HeadBubble,
		Center
	}
}
