/*
 * Carries a PlayerEnum and two 32-bit integers, Distance and CashCost, as Thrift fields 1 to 3.
 * Setters flag each field in __isset, and Write emits flagged fields in ID order, then a Stop
 * marker. Read assigns fields of the expected type through the setters until that marker, skipping
 * anything else.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CTransport : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    /// <summary>
    /// Zero by default; only __isset.distance distinguishes an unset distance from a sent 0.
    /// </summary>
    private int _distance;
    private int _cashCost;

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

    public int Distance
    {
      get
      {
        return _distance;
      }
      set
      {
        // Any assignment, including a negative number, marks the field for Write.
        __isset.distance = true;
        this._distance = value;
      }
    }

    public int CashCost
    {
      get
      {
        return _cashCost;
      }
      set
      {
        __isset.cashCost = true;
        this._cashCost = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool distance;
      public bool cashCost;
    }

    public S2CTransport() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each iteration reads one field header, and its Type and ID decide whether to decode or
        // skip the value.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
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
              Distance = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Example: field 3 arriving as I32 with 120 sets CashCost to 120 and raises its
              // flag; arriving as I64, it is skipped and CashCost stays as before.
              CashCost = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CTransport");
      oprot.WriteStructBegin(struc);
      // This single TField is overwritten for each field written below.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.playerIndex) {
        field.Name = "playerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayerIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.distance) {
        field.Name = "distance";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Distance);
        oprot.WriteFieldEnd();
      }
      if (__isset.cashCost) {
        field.Name = "cashCost";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CashCost);
        oprot.WriteFieldEnd();
      }
      // The closing Stop marker lets Read's loop end after the last field.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Shows all three values, flagged or not, so a 0 here may mean the field was never set.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CTransport(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",Distance: ");
      __sb.Append(Distance);
      __sb.Append(",CashCost: ");
      __sb.Append(CashCost);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Fixed per class and distinct from the other values shown.
    /// </summary>
    public static int GetProtocolType() {
      return 100351;
    }

  }

}
