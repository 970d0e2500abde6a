/*
 * Holds one snapshot of a fight and moves it through a Thrift protocol: players, an optional
 * int-keyed tile map, two config ids, room type and asset, current player index, round, time left
 * and a robot flag. Read takes fields in any order by numeric ID and skips unknown or mistyped
 * ones. It then throws unless every field except the tile map arrived. Write emits IDs 1 to 10 in
 * order and leaves out field 2 unless TileMap was assigned and is non-null. The Isset struct is
 * the state shared between the TileMap setter and Write.
 */
using System;
using System.Text;
using Thrift.Protocol;

namespace protocol
{
	[Serializable]
	public class FightSnapshootDTO : TAbstractBase, TBase
	{
		/// <summary>
		/// Records which optional fields were given a value; only the tile map is optional here, so
		/// it has one flag.
		/// </summary>
		[Serializable]
		public struct Isset
		{
			public bool tileMap;
		}

		/// <summary>
		/// Backing store for TileMap, kept separate so the setter can also mark __isset.tileMap.
		/// </summary>
		private global::System.Collections.Generic.Dictionary<int, TileDTO> _tileMap;

		/// <summary>
		/// Public, so callers can read or clear the presence flag directly; Write consults it
		/// before emitting field 2.
		/// </summary>
		public FightSnapshootDTO.Isset __isset;

		public FightSnapshootDTO()
		{
		}

		/// <summary>
		/// Sets every required field but not TileMap, so a snapshot built this way writes no field
		/// 2 until TileMap is assigned.
		/// </summary>
		public FightSnapshootDTO(global::System.Collections.Generic.List<PlayerDTO> playerList, string battleConfigId, string MapConfigId, RoomType roomType, int roomAsset, PlayerEnum curPlayerIndex, int curRound, int leftTime, bool isFightRobot) : this()
		{
			this.PlayerList = playerList;
			this.BattleConfigId = battleConfigId;
			this.MapConfigId = MapConfigId;
			this.RoomType = roomType;
			this.RoomAsset = roomAsset;
			this.CurPlayerIndex = curPlayerIndex;
			this.CurRound = curRound;
			this.LeftTime = leftTime;
			this.IsFightRobot = isFightRobot;
		}

		/// <summary>
		/// Field 1, required. Write reads its Count, so it must be non-null before Write; an empty
		/// list goes out as a zero-length list.
		/// </summary>
		public global::System.Collections.Generic.List<PlayerDTO> PlayerList
		{
			get;
			set;
		}

		/// <summary>
		/// Field 2, the only optional field. Assigning it, even to null, sets __isset.tileMap;
		/// Write still skips the field while the value is null.
		/// </summary>
		public global::System.Collections.Generic.Dictionary<int, TileDTO> TileMap
		{
			get
			{
				return this._tileMap;
			}
			set
			{
				this.__isset.tileMap = true;
				this._tileMap = value;
			}
		}

		public string BattleConfigId
		{
			get;
			set;
		}

		public string MapConfigId
		{
			get;
			set;
		}

		/// <summary>
		/// Field 5; sent as its underlying int, and on Read any int is cast back without checking
		/// that it names a defined member.
		/// </summary>
		public RoomType RoomType
		{
			get;
			set;
		}

		public int RoomAsset
		{
			get;
			set;
		}

		/// <summary>
		/// Field 7; like RoomType, carried as an int and cast back without a range check.
		/// </summary>
		public PlayerEnum CurPlayerIndex
		{
			get;
			set;
		}

		public int CurRound
		{
			get;
			set;
		}

		public int LeftTime
		{
			get;
			set;
		}

		public bool IsFightRobot
		{
			get;
			set;
		}

		/// <summary>
		/// Reads one struct from iprot, overwriting properties as fields arrive. flag through flag9
		/// track required IDs 1 and 3 to 10 in that order; TileMap has no flag because it may be
		/// absent.
		/// </summary>
		public void Read(TProtocol iprot)
		{
			bool flag = false;
			bool flag2 = false;
			bool flag3 = false;
			bool flag4 = false;
			bool flag5 = false;
			bool flag6 = false;
			bool flag7 = false;
			bool flag8 = false;
			bool flag9 = false;
			iprot.ReadStructBegin();
			while (true)
			{
				// Fields may come in any order; the loop ends only on the Stop marker that Write
				// emits last.
				TField tField = iprot.ReadFieldBegin();
				if (tField.Type == TType.Stop)
				{
					break;
				}
				switch (tField.ID)
				{
				case 1:
					// A known ID with an unexpected wire type is skipped, not rejected, which
					// leaves its flag false and so makes the check after the loop throw.
					if (tField.Type == TType.List)
					{
						// A fresh list replaces any earlier value, so if field 1 appears twice the
						// last occurrence wins.
						this.PlayerList = new global::System.Collections.Generic.List<PlayerDTO>();
						TList tList = iprot.ReadListBegin();
						for (int i = 0; i < tList.Count; i++)
						{
							PlayerDTO item = new PlayerDTO();
							item = new PlayerDTO();
							// PlayerDTO's own Read consumes exactly one nested struct, so the next
							// element starts right after it.
							item.Read(iprot);
							this.PlayerList.Add(item);
						}
						iprot.ReadListEnd();
						flag = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 2:
					if (tField.Type == TType.Map)
					{
						// Goes through the property, so a map that arrives also sets
						// __isset.tileMap and is written back out by a later Write.
						this.TileMap = new global::System.Collections.Generic.Dictionary<int, TileDTO>();
						TMap tMap = iprot.ReadMapBegin();
						for (int j = 0; j < tMap.Count; j++)
						{
							int key = iprot.ReadI32();
							TileDTO value = new TileDTO();
							value.Read(iprot);
							// Indexer assignment instead of Add: a repeated key overwrites rather
							// than throws. For keys 3, 5, 3 the map ends with two entries, key 3
							// holding the last tile read.
							this.TileMap[key] = value;
						}
						iprot.ReadMapEnd();
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 3:
					if (tField.Type == TType.String)
					{
						this.BattleConfigId = iprot.ReadString();
						flag2 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 4:
					if (tField.Type == TType.String)
					{
						this.MapConfigId = iprot.ReadString();
						flag3 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 5:
					if (tField.Type == TType.I32)
					{
						this.RoomType = (RoomType)iprot.ReadI32();
						flag4 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 6:
					if (tField.Type == TType.I32)
					{
						this.RoomAsset = iprot.ReadI32();
						flag5 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 7:
					if (tField.Type == TType.I32)
					{
						this.CurPlayerIndex = (PlayerEnum)iprot.ReadI32();
						flag6 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 8:
					if (tField.Type == TType.I32)
					{
						this.CurRound = iprot.ReadI32();
						flag7 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 9:
					if (tField.Type == TType.I32)
					{
						this.LeftTime = iprot.ReadI32();
						flag8 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				case 10:
					if (tField.Type == TType.Bool)
					{
						this.IsFightRobot = iprot.ReadBool();
						flag9 = true;
					}
					else
					{
						TProtocolUtil.Skip(iprot, tField.Type);
					}
					break;
				// Unknown IDs are skipped whole by their type, so a sender with extra fields can
				// still be read.
				default:
					TProtocolUtil.Skip(iprot, tField.Type);
					break;
				}
				iprot.ReadFieldEnd();
			}
			iprot.ReadStructEnd();
			// Required-field checks run only after ReadStructEnd, so the whole struct has been
			// consumed even when this throws.
			if (!flag)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag2)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag3)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag4)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag5)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag6)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag7)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag8)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
			if (!flag9)
			{
				throw new TProtocolException(TProtocolException.INVALID_DATA);
			}
		}

		public void Write(TProtocol oprot)
		{
			TStruct struc = new TStruct("FightSnapshootDTO");
			oprot.WriteStructBegin(struc);
			// One TField value is reused; each block overwrites Name, Type and ID before
			// WriteFieldBegin.
			TField field = default(TField);
			field.Name = "playerList";
			field.Type = TType.List;
			field.ID = 1;
			oprot.WriteFieldBegin(field);
			// The header carries element type Struct and the count, which tells Read how many
			// PlayerDTO entries follow.
			oprot.WriteListBegin(new TList(TType.Struct, this.PlayerList.Count));
			foreach (PlayerDTO current in this.PlayerList)
			{
				current.Write(oprot);
			}
			oprot.WriteListEnd();
			oprot.WriteFieldEnd();
			// Both tests are needed: the flag alone would let a null assigned to TileMap reach
			// .Count.
			if (this.TileMap != null && this.__isset.tileMap)
			{
				field.Name = "tileMap";
				field.Type = TType.Map;
				field.ID = 2;
				oprot.WriteFieldBegin(field);
				// Header records I32 keys, struct values and the entry count; each key is followed
				// by its value, matching Read's ReadI32 then TileDTO.Read per entry.
				oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, this.TileMap.Count));
				foreach (int current2 in this.TileMap.Keys)
				{
					oprot.WriteI32(current2);
					this.TileMap[current2].Write(oprot);
				}
				oprot.WriteMapEnd();
				oprot.WriteFieldEnd();
			}
			field.Name = "battleConfigId";
			field.Type = TType.String;
			field.ID = 3;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.BattleConfigId);
			oprot.WriteFieldEnd();
			field.Name = "MapConfigId";
			field.Type = TType.String;
			field.ID = 4;
			oprot.WriteFieldBegin(field);
			oprot.WriteString(this.MapConfigId);
			oprot.WriteFieldEnd();
			field.Name = "roomType";
			field.Type = TType.I32;
			field.ID = 5;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)this.RoomType);
			oprot.WriteFieldEnd();
			field.Name = "roomAsset";
			field.Type = TType.I32;
			field.ID = 6;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(this.RoomAsset);
			oprot.WriteFieldEnd();
			field.Name = "curPlayerIndex";
			field.Type = TType.I32;
			field.ID = 7;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32((int)this.CurPlayerIndex);
			oprot.WriteFieldEnd();
			field.Name = "curRound";
			field.Type = TType.I32;
			field.ID = 8;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(this.CurRound);
			oprot.WriteFieldEnd();
			field.Name = "leftTime";
			field.Type = TType.I32;
			field.ID = 9;
			oprot.WriteFieldBegin(field);
			oprot.WriteI32(this.LeftTime);
			oprot.WriteFieldEnd();
			field.Name = "isFightRobot";
			field.Type = TType.Bool;
			field.ID = 10;
			oprot.WriteFieldBegin(field);
			oprot.WriteBool(this.IsFightRobot);
			oprot.WriteFieldEnd();
			// The Stop marker is what ends the field loop in Read.
			oprot.WriteFieldStop();
			oprot.WriteStructEnd();
		}

		/// <summary>
		/// Builds a one-line text form listing each property by name in ID order.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder("FightSnapshootDTO(");
			stringBuilder.Append("PlayerList: ");
			stringBuilder.Append(this.PlayerList);
			stringBuilder.Append(",TileMap: ");
			stringBuilder.Append(this.TileMap);
			stringBuilder.Append(",BattleConfigId: ");
			stringBuilder.Append(this.BattleConfigId);
			stringBuilder.Append(",MapConfigId: ");
			stringBuilder.Append(this.MapConfigId);
			stringBuilder.Append(",RoomType: ");
			stringBuilder.Append(this.RoomType);
			stringBuilder.Append(",RoomAsset: ");
			stringBuilder.Append(this.RoomAsset);
			stringBuilder.Append(",CurPlayerIndex: ");
			stringBuilder.Append(this.CurPlayerIndex);
			stringBuilder.Append(",CurRound: ");
			stringBuilder.Append(this.CurRound);
			stringBuilder.Append(",LeftTime: ");
			stringBuilder.Append(this.LeftTime);
			stringBuilder.Append(",IsFightRobot: ");
			stringBuilder.Append(this.IsFightRobot);
			stringBuilder.Append(")");
			return stringBuilder.ToString();
		}
	}
}
