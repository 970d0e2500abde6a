/*
 * Carries seven values: an acting player and a target player, a tile index for each, an event
 * identifier, and a current asset figure for each side. Every field follows the same pattern. The
 * setter flags the field in __isset, Read fills fields through the setters, and Write sends only
 * flagged fields in ID order 1 to 7, then Stop. A receiver therefore tells an absent value from a
 * real zero by its flag, not by the number.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CChanceExchangeBuilding : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    private string _eventId;
    private int _tileIndex;
    private PlayerEnum _targetPlayerIndex;
    private int _targetTileIndex;
    private int _playerCurAsset;
    /// <summary>
    /// Until assigned, the int and enum fields hold zero and EventId holds null; these defaults are
    /// what ToString shows for unset fields.
    /// </summary>
    private int _targetCurAsset;

    public PlayerEnum PlayerIndex
    {
      get
      {
        return _playerIndex;
      }
      set
      {
        __isset.playerIndex = true;
        this._playerIndex = value;
      }
    }

    public string EventId
    {
      get
      {
        return _eventId;
      }
      set
      {
        __isset.eventId = true;
        this._eventId = value;
      }
    }

    public int TileIndex
    {
      get
      {
        return _tileIndex;
      }
      set
      {
        __isset.tileIndex = true;
        this._tileIndex = value;
      }
    }

    public PlayerEnum TargetPlayerIndex
    {
      get
      {
        return _targetPlayerIndex;
      }
      set
      {
        __isset.targetPlayerIndex = true;
        this._targetPlayerIndex = value;
      }
    }

    public int TargetTileIndex
    {
      get
      {
        return _targetTileIndex;
      }
      set
      {
        __isset.targetTileIndex = true;
        this._targetTileIndex = value;
      }
    }

    public int PlayerCurAsset
    {
      get
      {
        return _playerCurAsset;
      }
      set
      {
        __isset.playerCurAsset = true;
        this._playerCurAsset = value;
      }
    }

    public int TargetCurAsset
    {
      get
      {
        return _targetCurAsset;
      }
      set
      {
        __isset.targetCurAsset = true;
        this._targetCurAsset = value;
      }
    }


    /// <summary>
    /// Each flag starts false and becomes true on assignment. Nothing here resets it, so calling
    /// Read on a reused instance keeps earlier values and flags for any field the new stream omits.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool eventId;
      public bool tileIndex;
      public bool targetPlayerIndex;
      public bool targetTileIndex;
      public bool playerCurAsset;
      public bool targetCurAsset;
    }

    public S2CChanceExchangeBuilding() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields may arrive in any order; each is matched by ID and checked for its expected wire
      // type before it is read.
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
              // Casting an int to PlayerEnum does no range check, so out-of-range player values
              // pass through unchanged; the same holds for TargetPlayerIndex below.
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              EventId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TileIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetPlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetTileIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PlayerCurAsset = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetCurAsset = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Skip consumes the whole unexpected value, so the stream stays aligned on the next
          // field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CChanceExchangeBuilding");
      oprot.WriteStructBegin(struc);
      // One TField object serves every field; its name, type and ID are overwritten before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.playerIndex) {
        field.Name = "playerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayerIndex);
        oprot.WriteFieldEnd();
      }
      // EventId is the only field that needs a non-null value as well as its flag, so a null
      // EventId is left out even after being assigned.
      if (EventId != null && __isset.eventId) {
        field.Name = "eventId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EventId);
        oprot.WriteFieldEnd();
      }
      // Example: with only PlayerIndex, TileIndex = 5 and PlayerCurAsset = 200 assigned, Write
      // emits fields 1, 3 and 6 and then Stop. A reader gets TileIndex 5 and PlayerCurAsset 200,
      // while the other ints read as 0 with their flags false.
      if (__isset.tileIndex) {
        field.Name = "tileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TileIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetPlayerIndex) {
        field.Name = "targetPlayerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)TargetPlayerIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetTileIndex) {
        field.Name = "targetTileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetTileIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCurAsset) {
        field.Name = "playerCurAsset";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PlayerCurAsset);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetCurAsset) {
        field.Name = "targetCurAsset";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetCurAsset);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists all seven fields without checking flags, so a 0 printed for an unset int looks the
    /// same as a real 0; check __isset to tell them apart.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CChanceExchangeBuilding(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",EventId: ");
      __sb.Append(EventId);
      __sb.Append(",TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(",TargetPlayerIndex: ");
      __sb.Append(TargetPlayerIndex);
      __sb.Append(",TargetTileIndex: ");
      __sb.Append(TargetTileIndex);
      __sb.Append(",PlayerCurAsset: ");
      __sb.Append(PlayerCurAsset);
      __sb.Append(",TargetCurAsset: ");
      __sb.Append(TargetCurAsset);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Returns a fixed constant that differs from those of the other message classes shown.
    /// </summary>
    public static int GetProtocolType() {
      return 100314;
    }

  }

}
