/*
 * Carries a target player index, a tile index, a cash amount and the target's current asset
 * figure, all sent as 32-bit integers. Each setter flags its field in __isset, Read assigns
 * through the setters, and Write emits only flagged fields with IDs 1 to 4, then Stop. There is no
 * string field, so no value needs a null check and every flagged field is written.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CChanceForceSell : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// TargetIndex is the only player field here and takes ID 1, the ID the sibling messages give
    /// to PlayerIndex.
    /// </summary>
    private PlayerEnum _targetIndex;
    private int _tileIndex;
    private int _cash;
    private int _targetCurAsset;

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

    public int Cash
    {
      get
      {
        return _cash;
      }
      set
      {
        __isset.cash = true;
        this._cash = value;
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
    /// A false flag means the field was neither assigned nor read, and its value is then the
    /// default zero.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool targetIndex;
      public bool tileIndex;
      public bool cash;
      public bool targetCurAsset;
    }

    public S2CChanceForceSell() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration reads one field header; a Stop type ends the loop before any ID is
        // inspected.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The enum cast keeps any integer, including values that have no named PlayerEnum
              // member.
              TargetIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TileIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // A Cash field sent with a type other than I32 is skipped, so Cash and its flag stay
              // as they were.
              Cash = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetCurAsset = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CChanceForceSell");
      oprot.WriteStructBegin(struc);
      // Example: with TargetIndex, TileIndex = 12 and Cash = 300 set but TargetCurAsset not set,
      // Write emits fields 1, 2 and 3. The reader then leaves TargetCurAsset at 0 with its flag
      // false.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.targetIndex) {
        field.Name = "targetIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)TargetIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.tileIndex) {
        field.Name = "tileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TileIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.cash) {
        field.Name = "cash";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cash);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetCurAsset) {
        field.Name = "targetCurAsset";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetCurAsset);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the reader's loop; without it, Read would go on treating the
      // following bytes as field headers.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows all four values regardless of flags.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CChanceForceSell(");
      __sb.Append("TargetIndex: ");
      __sb.Append(TargetIndex);
      __sb.Append(",TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(",Cash: ");
      __sb.Append(Cash);
      __sb.Append(",TargetCurAsset: ");
      __sb.Append(TargetCurAsset);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Returns a static constant for the class, callable without an instance.
    /// </summary>
    public static int GetProtocolType() {
      return 100316;
    }

  }

}
