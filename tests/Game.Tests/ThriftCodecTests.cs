using System;
using System.IO;
using protocol;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

namespace Game.Tests
{
	public class ThriftCodecTests
	{
		[Fact]
		public void FrameRoundTripsThroughTypeLengthAndCipher()
		{
			C2SGetRank sent = new C2SGetRank(21, true);

			byte[] frame;
			ThriftCodec.EncodeTLV(sent, out frame);

			byte[] plain;
			ThriftCodec.Encode(sent, out plain);
			BinaryReaderBE header = new BinaryReaderBE(frame);
			Assert.Equal(C2SGetRank.GetProtocolType(), header.ReadI32());
			Assert.Equal(plain.Length, header.ReadI32());
			Assert.Equal(8 + plain.Length, frame.Length);
			byte[] body = new byte[plain.Length];
			Array.Copy(frame, 8, body, 0, body.Length);
			Assert.NotEqual(plain, body);

			TBase received;
			int type;
			ThriftCodec.DecodeTLV(new MemoryStream(frame), out received, out type);

			Assert.Equal(C2SGetRank.GetProtocolType(), type);
			C2SGetRank rank = Assert.IsType<C2SGetRank>(received);
			Assert.Equal(21, rank.From);
			Assert.True(rank.Up);
		}

		[Fact]
		public void NegativeLengthIsRefused()
		{
			MemoryStream stream = new MemoryStream();
			TBinaryProtocol binary = new TBinaryProtocol(new TStreamTransport(stream, stream));
			binary.WriteI32(C2SGetRank.GetProtocolType());
			binary.WriteI32(-1);
			stream.Position = 0;

			TBase received;
			int type;
			Exception error = Assert.Throws<Exception>(() => ThriftCodec.DecodeTLV(stream, out received, out type));
			Assert.Contains("length", error.Message);
		}

		private class BinaryReaderBE
		{
			private readonly byte[] bytes;
			private int position;

			public BinaryReaderBE(byte[] bytes)
			{
				this.bytes = bytes;
			}

			public int ReadI32()
			{
				int value = (bytes[position] << 24) | (bytes[position + 1] << 16) | (bytes[position + 2] << 8) | bytes[position + 3];
				position += 4;
				return value;
			}
		}
	}
}
