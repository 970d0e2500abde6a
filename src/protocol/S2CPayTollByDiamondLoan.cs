/*
 * Carries six I32 values: two PlayerEnum indexes and four integers named CostCash, PlayerCurCash,
 * CurAsset and GainDiamond, under Thrift field IDs 1 to 6. Setters flag each value in __isset,
 * Write emits only flagged values in ID order and closes with a stop marker, and Read accepts the
 * fields in any order, assigning through the setters. On a new instance, values that never arrive
 * stay at zero with their flags false.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CPayTollByDiamondLoan : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    private PlayerEnum _targetIndex;
    private int _costCash;
    private int _playerCurCash;
    private int _curAsset;
    private int _gainDiamond;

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

    public int PlayerCurCash
    {
      get
      {
        return _playerCurCash;
      }
      set
      {
        __isset.playerCurCash = true;
        this._playerCurCash = value;
      }
    }

    public int CurAsset
    {
      get
      {
        return _curAsset;
      }
      set
      {
        __isset.curAsset = true;
        this._curAsset = value;
      }
    }

    public int GainDiamond
    {
      get
      {
        return _gainDiamond;
      }
      set
      {
        __isset.gainDiamond = true;
        this._gainDiamond = value;
      }
    }


    /// <summary>
    /// Six flags, one per field; a partly filled message writes only the flagged subset, so the
    /// other side may see, for example, CostCash without CurAsset.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool targetIndex;
      public bool costCash;
      public bool playerCurCash;
      public bool curAsset;
      public bool gainDiamond;
    }

    public S2CPayTollByDiamondLoan() {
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
        // All six cases share one shape; a new field needs a case here, a property with its flag,
        // a write block and a ToString entry, or it will be skipped on read or never sent.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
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
              CostCash = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // As in every case, a mismatched wire type sends the value to Skip instead of
            // misreading it, and the flag stays false.
            if (field.Type == Thrift.Protocol.TType.I32) {
              PlayerCurCash = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurAsset = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            // Field 6 is the highest ID handled; anything above it falls through to default and is
            // discarded.
            if (field.Type == Thrift.Protocol.TType.I32) {
              GainDiamond = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CPayTollByDiamondLoan");
      oprot.WriteStructBegin(struc);
      // The same TField object serves all six blocks; each sets Name, Type and ID afresh, so no
      // stale values carry over between fields.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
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
      if (__isset.costCash) {
        field.Name = "costCash";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CostCash);
        oprot.WriteFieldEnd();
      }
      // Example: with only PlayerIndex and PlayerCurCash set, the output is field 1, field 4, then
      // the stop marker; IDs 2, 3, 5 and 6 are absent rather than written as 0.
      if (__isset.playerCurCash) {
        field.Name = "playerCurCash";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PlayerCurCash);
        oprot.WriteFieldEnd();
      }
      if (__isset.curAsset) {
        field.Name = "curAsset";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurAsset);
        oprot.WriteFieldEnd();
      }
      if (__isset.gainDiamond) {
        field.Name = "gainDiamond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GainDiamond);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all six values in ID order regardless of flags, so it cannot tell an unset field from
    /// one set to 0.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CPayTollByDiamondLoan(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",TargetIndex: ");
      __sb.Append(TargetIndex);
      __sb.Append(",CostCash: ");
      __sb.Append(CostCash);
      __sb.Append(",PlayerCurCash: ");
      __sb.Append(PlayerCurCash);
      __sb.Append(",CurAsset: ");
      __sb.Append(CurAsset);
      __sb.Append(",GainDiamond: ");
      __sb.Append(GainDiamond);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static, so it is called on the class rather than through an instance or the TBase interface.
    /// </summary>
    public static int GetProtocolType() {
      return 100377;
    }

  }

}
