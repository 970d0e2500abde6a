/*
 * Factory contract that wraps a given transport in a protocol instance.
 */
namespace Thrift.Protocol
{
	using Thrift.Transport;
	
	
	public interface TProtocolFactory
	{
		TProtocol GetProtocol(TTransport trans);
	}
	
}
