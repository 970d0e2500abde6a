/*
 * Thrift serialization contracts: a TBase writes itself to a protocol and also reads itself back.
 */
using Thrift.Transport;

namespace Thrift.Protocol
{
	public interface TAbstractBase
	{
    void Write(TProtocol tProtocol);
	}

  public interface TBase : TAbstractBase
  {
    void Read(TProtocol tProtocol);
  }
}
