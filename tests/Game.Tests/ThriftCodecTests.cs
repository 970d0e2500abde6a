/*
 * Checks the message codec's framing and its Thrift binary round trips. A frame is an 8-byte
 * big-endian header, protocol type then body length, followed by a body that differs from plain
 * Encode output. DecodeTLV turns the frame back into the typed message and reports its type. The
 * nested test covers lists, sets, maps, dictionaries of structs and unset optional fields. The
 * last test shows DecodeTLV throwing when the header gives a negative length.
 */
using System;
using System.Collections.Generic;
using System.IO;
using protocol;
using Thrift.Collections;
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
			// The body keeps the plain length, so a body of n bytes makes a frame of 8 + n.
			Assert.Equal(8 + plain.Length, frame.Length);
			byte[] body = new byte[plain.Length];
			Array.Copy(frame, 8, body, 0, body.Length);
			// The body differs from the plain encoding even though its length is the same.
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
		public void ListSetMapAndNestedStructsRoundTrip()
		{
			PlayerDTO player = new PlayerDTO(PlayerEnum.P2, "u2", "Bob", TeamEnum.None, 900, 500, 1,
				new HeroDTO { Id = "h1", ConfigId = "101001", Level = 3 }, 1, 0, false, false,
				new Dictionary<int, ItemDTO> { { 0, new ItemDTO { Id = "i1", ConfigId = "200001", Level = 2 } } },
				PlayerStatus.Playing, 0, 1.0, 0.5, 1.0, 1.0, 10, 1.0, true, new List<int> { 4, 9 });
			TileDTO tile = new TileDTO();
			tile.OwnerPlayerIndex = PlayerEnum.P2;
			tile.CurLevelSet = new THashSet<BuildLevel> { BuildLevel.Level1, BuildLevel.Level3 };
			tile.BuffList = new List<TileTollBuff> { new TileTollBuff { BuffType = TileTollBuffType.Olympic, Times = 2, LeftRound = 3, EventId = "e7" } };
			FightSnapshootDTO snapshot = new FightSnapshootDTO(new List<PlayerDTO> { player }, "3", "302", RoomType.Team, 1000, PlayerEnum.P2, 4, 30, false);
			snapshot.TileMap = new Dictionary<int, TileDTO> { { 12, tile } };
			S2CStartFight sent = new S2CStartFight { SnapshootDTO = snapshot, BlueTicketCost = 5 };

			byte[] frame;
			ThriftCodec.EncodeTLV(sent, out frame);
			TBase received;
			int type;
			ThriftCodec.DecodeTLV(new MemoryStream(frame), out received, out type);

			S2CStartFight start = Assert.IsType<S2CStartFight>(received);
			// Comparing ToString output checks every field at once. A field never set, such as
			// redTicketCost, must also come back unset.
			Assert.Equal(sent.ToString(), start.ToString());
			Assert.False(start.__isset.redTicketCost);
			PlayerDTO back = Assert.Single(start.SnapshootDTO.PlayerList);
			Assert.Equal("200001", back.ItemList[0].ConfigId);
			Assert.Equal(new List<int> { 4, 9 }, back.PropList);
			TileDTO backTile = start.SnapshootDTO.TileMap[12];
			Assert.Contains(BuildLevel.Level3, backTile.CurLevelSet);
			Assert.Equal(2, backTile.CurLevelSet.Count);
			Assert.Equal("e7", Assert.Single(backTile.BuffList).EventId);
		}

		[Fact]
		public void NegativeLengthIsRefused()
		{
			MemoryStream stream = new MemoryStream();
			// The header is written with TBinaryProtocol, the same big-endian ints, giving length
			// −1 and no body.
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
				// Big-endian: the bytes 00 00 01 02 give (1 << 8) | 2 = 258.
				int value = (bytes[position] << 24) | (bytes[position + 1] << 16) | (bytes[position + 2] << 8) | bytes[position + 3];
				position += 4;
				return value;
			}
		}
	}
}
