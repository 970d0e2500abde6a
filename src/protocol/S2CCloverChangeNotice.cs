/*
 * Carries a clover count as field 1 (I32) and a remaining time as field 2 (I64) in a Thrift
 * struct. The setters flag presence in __isset, Read assigns through them as fields decode, and
 * Write emits only the flagged fields. ToString prints both values regardless of flags, and
 * GetProtocolType returns a fixed number.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CCloverChangeNotice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _clover;
    private long _addCloverLeftTime;

    public int Clover
    {
      get
      {
        return _clover;
      }
      set
      {
        __isset.clover = true;
        this._clover = value;
      }
    }

    public long AddCloverLeftTime
    {
      get
      {
        return _addCloverLeftTime;
      }
      set
      {
        // The flag goes up for any assigned value, so a zero left time is still written.
        __isset.addCloverLeftTime = true;
        this._addCloverLeftTime = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool clover;
      public bool addCloverLeftTime;
    }

    public S2CCloverChangeNotice() {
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
              // Read performs no checks on the count. A negative number is stored as received.
              Clover = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Field 2 must arrive as I64. If a sender writes it as I32, it is skipped rather than
            // widened, and AddCloverLeftTime stays at its previous value.
            if (field.Type == Thrift.Protocol.TType.I64) {
              AddCloverLeftTime = iprot.ReadI64();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CCloverChangeNotice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields are written in ID order, each only when flagged. With neither flag raised, the
      // struct is empty apart from the stop marker.
      if (__isset.clover) {
        field.Name = "clover";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clover);
        oprot.WriteFieldEnd();
      }
      if (__isset.addCloverLeftTime) {
        field.Name = "addCloverLeftTime";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        // The full 64-bit value is written, matching the I64 type that Read requires for field 2.
        oprot.WriteI64(AddCloverLeftTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CCloverChangeNotice(");
      __sb.Append("Clover: ");
      __sb.Append(Clover);
      __sb.Append(",AddCloverLeftTime: ");
      __sb.Append(AddCloverLeftTime);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100326;
    }

  }

}
