// Stand-in for Apache Thrift's C# runtime: Thrift.TException.
using System;

namespace Thrift
{
  public class TException : Exception
  {
    public TException()
    {
    }

    public TException(string message) : base(message)
    {
    }
  }
}
