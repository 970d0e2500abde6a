/*
 * Carries four optional fields. RoomType and the host PlayerEnum travel as 32-bit integers,
 * alongside a config string and a map from PlayerEnum to nested PlayerIntroDTO structs. Property
 * setters mark flags in __isset, and Write emits flagged fields in ID order, also dropping a null
 * string or map. Read assigns through the properties, so received fields become flagged. Each map
 * value is handled by PlayerIntroDTO's own Read and Write, which must consume and produce a
 * complete struct to keep the stream aligned.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CEnterRoom : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private RoomType _roomType;
    private string _mapConfigId;
    private PlayerEnum _hostPlayerIndex;
    private Dictionary<PlayerEnum, PlayerIntroDTO> _curPlayersInfo;

    public RoomType RoomType
    {
      get
      {
        return _roomType;
      }
      set
      {
        __isset.roomType = true;
        this._roomType = value;
      }
    }

    public string MapConfigId
    {
      get
      {
        return _mapConfigId;
      }
      set
      {
        __isset.mapConfigId = true;
        this._mapConfigId = value;
      }
    }

    public PlayerEnum HostPlayerIndex
    {
      get
      {
        return _hostPlayerIndex;
      }
      set
      {
        __isset.hostPlayerIndex = true;
        this._hostPlayerIndex = value;
      }
    }

    public Dictionary<PlayerEnum, PlayerIntroDTO> CurPlayersInfo
    {
      get
      {
        return _curPlayersInfo;
      }
      set
      {
        __isset.curPlayersInfo = true;
        this._curPlayersInfo = value;
      }
    }


    /// <summary>
    /// Flags stay set across Read calls, since Read never clears them or the fields behind them.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool roomType;
      public bool mapConfigId;
      public bool hostPlayerIndex;
      public bool curPlayersInfo;
    }

    public S2CEnterRoom() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The cast accepts any integer, even values RoomType does not define.
              RoomType = (RoomType)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              MapConfigId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              HostPlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A new dictionary replaces any earlier one. The loop runs exactly the count from
                // the map header; for example, a count of 3 reads three key/value pairs.
                CurPlayersInfo = new Dictionary<PlayerEnum, PlayerIntroDTO>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  PlayerEnum _key3;
                  PlayerIntroDTO _val4;
                  // The key is read before the value, matching the order Write uses, and the value
                  // is a full nested struct read by PlayerIntroDTO itself.
                  _key3 = (PlayerEnum)iprot.ReadI32();
                  _val4 = new PlayerIntroDTO();
                  _val4.Read(iprot);
                  // The indexer overwrites on a repeated key where Add would throw. A duplicate
                  // key therefore keeps the last value, and the dictionary can hold fewer entries
                  // than the header count.
                  CurPlayersInfo[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CEnterRoom");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.roomType) {
        field.Name = "roomType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)RoomType);
        oprot.WriteFieldEnd();
      }
      // A null MapConfigId is omitted even when flagged, so the receiver sees no field rather than
      // an empty string.
      if (MapConfigId != null && __isset.mapConfigId) {
        field.Name = "mapConfigId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(MapConfigId);
        oprot.WriteFieldEnd();
      }
      if (__isset.hostPlayerIndex) {
        field.Name = "hostPlayerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)HostPlayerIndex);
        oprot.WriteFieldEnd();
      }
      if (CurPlayersInfo != null && __isset.curPlayersInfo) {
        field.Name = "curPlayersInfo";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header records I32 keys, Struct values and the entry count; Read uses that count
          // as its loop bound.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.Struct, CurPlayersInfo.Count));
          // Entries go out in the dictionary's enumeration order. Every value must be non-null,
          // because Write is called on it directly.
          foreach (PlayerEnum _iter5 in CurPlayersInfo.Keys)
          {
            oprot.WriteI32((int)_iter5);
            CurPlayersInfo[_iter5].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CEnterRoom(");
      __sb.Append("RoomType: ");
      __sb.Append(RoomType);
      __sb.Append(",MapConfigId: ");
      __sb.Append(MapConfigId);
      __sb.Append(",HostPlayerIndex: ");
      __sb.Append(HostPlayerIndex);
      __sb.Append(",CurPlayersInfo: ");
      // Each entry prints as a KeyValuePair, i.e. [key, value] using the value's own ToString. A
      // null MapConfigId appends nothing after its label.
      __sb.Append(CurPlayersInfo == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(CurPlayersInfo, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100002;
    }

  }

}
