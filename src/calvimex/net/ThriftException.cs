/*
 * Declares an exception whose message is always "Thrift exception".
 */
namespace calvimex.net
{
	public class ThriftException : System.Exception
	{
		public ThriftException() : base("Thrift exception")
		{}
	}
}
