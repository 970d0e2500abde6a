/*
 * Delegate type for functions mapping one Value argument to a Value result.
 */
namespace YAMP
{
	public delegate Value FunctionDelegate(Value value);
}
