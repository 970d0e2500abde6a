/*
 * Carries three optional values over a Thrift protocol stream: a ReflushCloverResult enum at id 1,
 * an integer Clover at id 2 and a 64-bit LeftCD at id 3. Each setter records presence in __isset,
 * and Read decodes through the setters. Write emits only the flagged fields, in id order, before
 * the stop marker. A field whose wire type does not match is skipped, leaving that property
 * untouched.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CReflushCloverCD : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private ReflushCloverResult _result;
    private int _clover;
    /// <summary>
    /// This value is stored as 64 bits and sent as I64, unlike the two 32-bit fields.
    /// </summary>
    private long _leftCD;

    public ReflushCloverResult Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }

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

    public long LeftCD
    {
      get
      {
        return _leftCD;
      }
      set
      {
        __isset.leftCD = true;
        this._leftCD = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool result;
      public bool clover;
      public bool leftCD;
    }

    public S2CReflushCloverCD() {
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
              // The int from the stream is cast straight to the enum without a range check, so
              // unnamed values pass through unchanged.
              Result = (ReflushCloverResult)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Clover = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // LeftCD must arrive as I64. A 32-bit encoding under id 3 is skipped, not widened, so
            // LeftCD keeps its prior value.
            if (field.Type == Thrift.Protocol.TType.I64) {
              LeftCD = iprot.ReadI64();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CReflushCloverCD");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.result) {
        field.Name = "result";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Result);
        oprot.WriteFieldEnd();
      }
      if (__isset.clover) {
        field.Name = "clover";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Clover);
        oprot.WriteFieldEnd();
      }
      // Presence, not value, controls output. A LeftCD set to 0 is written, while a LeftCD that
      // was never set is left out, and a reader then sees the default 0 with its flag false.
      if (__isset.leftCD) {
        field.Name = "leftCD";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(LeftCD);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// ToString ignores the flags and prints all three values.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CReflushCloverCD(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(",Clover: ");
      __sb.Append(Clover);
      __sb.Append(",LeftCD: ");
      __sb.Append(LeftCD);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100026;
    }

  }

}
