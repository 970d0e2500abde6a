/*
 * Contract for YAMP functions that compute a Value from one Value argument.
 */
namespace YAMP
{
	public interface IFunction
	{
		Value Perform(Value argument);
	}
}
