/*
 * Teams T1 to T4 are 0 to 3; None is 100, like PlayerEnum.
 */
namespace protocol
{
	public enum TeamEnum
	{
		T1,
		T2,
		T3,
		T4,
		None = 100
	}
}
