/*
 * Carries the same three values as S2CPayToll, a PlayerIndex, a TargetIndex and a CostCash, as
 * Thrift I32 fields 1 to 3, but under its own struct name and its own GetProtocolType value. Read
 * fills properties through their setters as fields arrive, and Write emits only those whose
 * __isset flag is on, ending with a stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CPayTollBroke : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    private PlayerEnum _targetIndex;
    private int _costCash;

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


    /// <summary>
    /// Nothing in Read clears these flags, so decoding into an instance that was used before leaves
    /// earlier values in place for any field the new stream lacks.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool targetIndex;
      public bool costCash;
    }

    public S2CPayTollBroke() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop field is the only exit from the loop, so Read depends on the sender's
        // WriteFieldStop to end the struct.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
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
              // CostCash is taken as read; no sign or range check is done, so a negative value
              // comes through unchanged.
              CostCash = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CPayTollBroke");
      oprot.WriteStructBegin(struc);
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
        // The enum goes out as its int value, matching the (PlayerEnum) cast applied in Read.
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
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CPayTollBroke(");
      __sb.Append("PlayerIndex: ");
      // Values are printed whether or not their flags are set, so an unset CostCash appears as 0
      // and an unset index as the enum's zero value.
      __sb.Append(PlayerIndex);
      __sb.Append(",TargetIndex: ");
      __sb.Append(TargetIndex);
      __sb.Append(",CostCash: ");
      __sb.Append(CostCash);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100376;
    }

  }

}
