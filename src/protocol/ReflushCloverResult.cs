/*
 * Two results only: Ok as 0 and CDLeft as 1.
 */
namespace protocol
{
	public enum ReflushCloverResult
	{
		Ok,
		CDLeft
	}
}
