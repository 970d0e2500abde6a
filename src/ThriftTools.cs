using System.IO;
using System.Text;
using Thrift.Protocol;
using Thrift.Transport;

/// <summary>
/// Text forms of Thrift objects.
/// </summary>
public static class ThriftTools
{
    /// <summary>
    /// The object in Thrift's JSON protocol, e.g. for the log.
    /// </summary>
    public static string ThriftToString(TBase tBase)
    {
        MemoryStream stream = new MemoryStream();
        TProtocol tProtocol = new TJSONProtocol(new TStreamTransport(null, stream));
        tBase.Write(tProtocol);
        string text = Encoding.UTF8.GetString(stream.ToArray());
        stream.Close();
        return text;
    }
}
