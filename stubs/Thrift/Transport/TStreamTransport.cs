// Stand-in for Apache Thrift's C# runtime: Thrift.Transport.TStreamTransport (unbuffered, either side may be null).
using System;
using System.IO;

namespace Thrift.Transport
{
  public class TStreamTransport : TTransport
  {
    public TStreamTransport(Stream inputStream, Stream outputStream)
    {
      InputStream = inputStream;
      OutputStream = outputStream;
    }

    public Stream InputStream { get; private set; }

    public Stream OutputStream { get; private set; }

    public override bool IsOpen
    {
      get { return true; }
    }

    public override void Open()
    {
    }

    public override void Close()
    {
      if (InputStream != null)
      {
        InputStream.Close();
        InputStream = null;
      }
      if (OutputStream != null)
      {
        OutputStream.Close();
        OutputStream = null;
      }
    }

    public override int Read(byte[] buf, int off, int len)
    {
      if (InputStream == null)
      {
        // Thrift's own transport throws TTransportException (NotOpen) with this message, both here
        // and in Write. This stub throws InvalidOperationException instead, so code that catches
        // TTransportException will not catch it.
        throw new InvalidOperationException("Cannot read from null inputstream");
      }
      return InputStream.Read(buf, off, len);
    }

    public override void Write(byte[] buf, int off, int len)
    {
      if (OutputStream == null)
      {
        throw new InvalidOperationException("Cannot write to null outputstream");
      }
      OutputStream.Write(buf, off, len);
    }

    public override void Flush()
    {
      if (OutputStream != null)
      {
        OutputStream.Flush();
      }
    }
  }
}
