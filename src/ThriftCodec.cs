/**
 * 以Thrift的编解码为基础，增加ARC4基础对称加密算法
 *
 * */
 
using System;
using System.IO;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

using protocol;

using UnityEngine;

/// <summary>
/// Frames messages as a type ID and a length, both written with the binary protocol, followed by
/// the compact-encoded body after it has passed through an ARC4Filter built from ProtocolKey.
/// </summary>
public static class ThriftCodec
{
	/// <summary>
	/// Used by both EncodeTLV and DecodeTLV, so sender and receiver must share it.
	/// </summary>
	public static readonly byte[] ProtocolKey = Encoding.Default.GetBytes("12345");
	
	public static void Decode(Stream stream, TBase tBase)
	{
		TProtocol tProtocol = CreateCompactProtocolByStream(stream);
		tBase.Read(tProtocol);
	}
	
	public static void Encode(TBase tBase, out byte[] bytes)
	{
		MemoryStream stream = null;
		bytes = null;
		
		stream = new MemoryStream();
		
		TProtocol tProtocol = CreateCompactProtocolByStream(stream);
		tBase.Write(tProtocol);
		
		bytes = stream.ToArray();
		stream.Close();
	}
	
	/// <summary>
	/// Reads exactly len bytes into buf starting at off and throws if the stream ends first; on
	/// success it returns len.
	/// </summary>
	private static int ReadAll(Stream stream, byte[] buf, int off, int len)
	{
		int numRead = 0;
		int ret = 0;
		while(numRead < len)
		{
			ret = stream.Read(buf, off + numRead, len - numRead);
			if(ret <= 0)
			{
				throw new Exception("Cannot read, read <=0 ");
			}
			numRead += ret;
		}
		return numRead;
	}
	
	/// <summary>
	/// Reads in chunks of at most 4096 bytes, so the buffer does not grow with a large stated
	/// length; for example, len 10000 takes at least three reads. A length of 0 returns an empty
	/// array, a negative length throws, and an early end of stream throws.
	/// </summary>
	private static byte[] ReadMessageBytes(Stream stream, int len)
	{
		if(len < 0)
		{
			throw new Exception("Invalid message length: " + len);
		}
		MemoryStream ms = new MemoryStream();
		byte[] buf = new byte[Math.Min(len, 4096)];
		int remaining = len;
		while(remaining > 0)
		{
			int ret = stream.Read(buf, 0, Math.Min(buf.Length, remaining));
			if(ret <= 0)
			{
				throw new Exception("Cannot read, read <=0 ");
			}
			ms.Write(buf, 0, ret);
			remaining -= ret;
		}
		return ms.ToArray();
	}
	
	/// <summary>
	/// The type read from the header decides which TBase ProtocolFactory creates; the body is then
	/// filtered and decoded into it.
	/// </summary>
	public static void DecodeTLV(Stream stream, out TBase tBase, out int type)
	{
		TProtocol tProtocol = CreateBinaryProtocolByStream(stream);
		
		type = tProtocol.ReadI32();
		int length = tProtocol.ReadI32();
		byte[] messageBytes = ReadMessageBytes(stream, length);
		
		tBase = protocol.ProtocolFactory.Create(type);
		
		ARC4Filter filter = new ARC4Filter(ThriftCodec.ProtocolKey);
		ThriftCodec.Decode(new MemoryStream(filter.filter(messageBytes)), tBase);
	}
	
	public static void EncodeTLV(TBase tBase, out byte[] bytes)
	{
		MemoryStream stream = new MemoryStream();
		
		TProtocol tProtocol = CreateBinaryProtocolByStream(stream);
		
		int type = protocol.ProtocolFactory.GetProcolType(tBase);
		tProtocol.WriteI32(type);
		long pos = stream.Position;
		
		byte[] tBytes = null;
		ThriftCodec.Encode(tBase, out tBytes);
		// The length written is that of the compact bytes before filtering.
		tProtocol.WriteI32(tBytes.Length);
		
		ARC4Filter filter = new ARC4Filter(ThriftCodec.ProtocolKey);
		tBytes = filter.filter(tBytes);
		
		stream.Write(tBytes, 0, tBytes.Length);
		
		bytes = stream.ToArray();
		stream.Close();
	}
	
	private static TBinaryProtocol CreateBinaryProtocolByStream(Stream stream)
	{
		return new TBinaryProtocol(new TStreamTransport(stream, stream));
	}
	
	private static TCompactProtocol CreateCompactProtocolByStream(Stream stream)
	{
		return new TCompactProtocol(new TStreamTransport(stream, stream));
	}
}
