/*
 * None is 0, so an unset value means neither odd nor even.
 */
namespace protocol
{
	public enum DiceControlChoice
	{
		None,
		Odd,
		Even
	}
}
