/*
 * Handles a request read from iprot and writes any reply to oprot.
 */
using Thrift.Protocol;

namespace Thrift
{
  public interface TProcessor
  {
    bool Process(TProtocol iprot, TProtocol oprot);
  }
}
