/*
 * Holds two PlayerEnum values (PlayerIndex, TargetIndex) and four ints (TileIndex, CostCash,
 * PlayerCurAsset, TargetCurAsset), and converts them to and from a Thrift protocol stream under
 * field IDs 1 to 6. Setters raise flags in __isset, and Write emits only the flagged fields. Read
 * assigns through the setters, so each field it decodes becomes flagged. ToString dumps all six
 * values whatever their flags.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CBuyTile : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// The backing fields start at 0 and change only through the properties, which keeps each value
    /// in step with its __isset flag.
    /// </summary>
    private PlayerEnum _playerIndex;
    private PlayerEnum _targetIndex;
    private int _tileIndex;
    private int _costCash;
    private int _playerCurAsset;
    private int _targetCurAsset;

    public PlayerEnum PlayerIndex
    {
      get
      {
        return _playerIndex;
      }
      set
      {
        // Any assignment raises the flag, so even an explicit PlayerIndex = 0 is written out
        // later.
        __isset.playerIndex = true;
        this._playerIndex = value;
      }
    }

    public PlayerEnum TargetIndex
    {
      get
      {
        return _targetIndex;
      }
      set
      {
        __isset.targetIndex = true;
        this._targetIndex = value;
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

    public int CostCash
    {
      get
      {
        return _costCash;
      }
      set
      {
        __isset.costCash = true;
        this._costCash = value;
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
    /// Public presence flags, all false until a setter or Read raises them. Clearing one by hand
    /// keeps the stored value but drops that field from Write.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool targetIndex;
      public bool tileIndex;
      public bool costCash;
      public bool playerCurAsset;
      public bool targetCurAsset;
    }

    public S2CBuyTile() {
    }

    /// <summary>
    /// Consumes headers until Stop, matching each one on both ID and I32 wire type. Existing values
    /// are not reset, so reading into a used instance leaves fields absent from the stream as they
    /// were.
    /// </summary>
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
              // The int is cast without a range check, so a value that names no PlayerEnum member
              // is kept unchanged.
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetIndex = (PlayerEnum)iprot.ReadI32();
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
              CostCash = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PlayerCurAsset = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetCurAsset = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped rather than rejected, so extra fields from a sender do not
          // stop decoding.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CBuyTile");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields are written in ID order and only when flagged. With just TileIndex and CostCash
      // set, the stream carries fields 3 and 4 and then the stop marker.
      if (__isset.playerIndex) {
        field.Name = "playerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayerIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetIndex) {
        field.Name = "targetIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)TargetIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.tileIndex) {
        field.Name = "tileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TileIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.costCash) {
        field.Name = "costCash";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CostCash);
        oprot.WriteFieldEnd();
      }
      if (__isset.playerCurAsset) {
        field.Name = "playerCurAsset";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PlayerCurAsset);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetCurAsset) {
        field.Name = "targetCurAsset";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetCurAsset);
        oprot.WriteFieldEnd();
      }
      // Without this marker the reader's loop would treat whatever follows as more field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Ignores __isset, so unset fields appear with their defaults.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CBuyTile(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",TargetIndex: ");
      __sb.Append(TargetIndex);
      __sb.Append(",TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(",CostCash: ");
      __sb.Append(CostCash);
      __sb.Append(",PlayerCurAsset: ");
      __sb.Append(PlayerCurAsset);
      __sb.Append(",TargetCurAsset: ");
      __sb.Append(TargetCurAsset);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static constant, distinct from the other message classes in this document.
    /// </summary>
    public static int GetProtocolType() {
      return 100071;
    }

  }

}
