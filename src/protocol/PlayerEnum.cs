/*
 * Seats P1 to P4 are 0 to 3; None is set apart at 100.
 */
namespace protocol
{
	public enum PlayerEnum
	{
		P1,
		P2,
		P3,
		P4,
		None = 100
	}
}
