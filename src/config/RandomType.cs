/*
 * Four random modes, ONCE through FIXED, numbered 0 to 3.
 */
namespace config
{
	public enum RandomType
	{
		ONCE,
		TIMES,
		SEEDS,
		FIXED
	}
}
