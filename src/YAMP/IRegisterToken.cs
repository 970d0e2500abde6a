/*
 * Contract with a single parameterless RegisterToken method for implementers to provide.
 */
namespace YAMP
{
	public interface IRegisterToken
	{
		void RegisterToken();
	}

}
