// Stand-in for Apache Thrift's C# runtime: Thrift.Transport.TTransport.
using System.IO;

namespace Thrift.Transport
{
  public abstract class TTransport
  {
    public abstract bool IsOpen { get; }

    public abstract void Open();

    public abstract void Close();

    public abstract int Read(byte[] buf, int off, int len);

    public int ReadAll(byte[] buf, int off, int len)
    {
      int got = 0;
      while (got < len)
      {
        int ret = Read(buf, off + got, len - got);
        if (ret <= 0)
        {
          // Thrift throws TTransportException (EndOfFile) here. This stub throws
          // EndOfStreamException instead.
          throw new EndOfStreamException("Cannot read, remote side has closed");
        }
        got += ret;
      }
      return got;
    }

    public abstract void Write(byte[] buf, int off, int len);

    public void Write(byte[] buf)
    {
      Write(buf, 0, buf.Length);
    }

    public virtual void Flush()
    {
    }
  }
}
