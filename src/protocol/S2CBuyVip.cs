/*
 * Holds a 64-bit LeftSecond and a 32-bit VipDiamond, and converts them to and from a Thrift
 * protocol stream as fields 1 and 2. Setters flag each field in __isset, Write sends only the
 * flagged fields, and Read flags whatever it decodes.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CBuyVip : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// A long, unlike the other values in this document, so it travels as I64 rather than I32.
    /// </summary>
    private long _leftSecond;
    private int _vipDiamond;

    public long LeftSecond
    {
      get
      {
        return _leftSecond;
      }
      set
      {
        __isset.leftSecond = true;
        this._leftSecond = value;
      }
    }

    public int VipDiamond
    {
      get
      {
        return _vipDiamond;
      }
      set
      {
        __isset.vipDiamond = true;
        this._vipDiamond = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool leftSecond;
      public bool vipDiamond;
    }

    public S2CBuyVip() {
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
            // Only an I64 field 1 is accepted. If it arrives as I32, it is skipped and LeftSecond
            // keeps its previous value and flag.
            if (field.Type == Thrift.Protocol.TType.I64) {
              LeftSecond = iprot.ReadI64();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              VipDiamond = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CBuyVip");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.leftSecond) {
        field.Name = "leftSecond";
        // Must stay I64 to match WriteI64 below and the type check in Read.
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(LeftSecond);
        oprot.WriteFieldEnd();
      }
      if (__isset.vipDiamond) {
        field.Name = "vipDiamond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(VipDiamond);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both values even when their flags are false.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CBuyVip(");
      __sb.Append("LeftSecond: ");
      __sb.Append(LeftSecond);
      __sb.Append(",VipDiamond: ");
      __sb.Append(VipDiamond);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static constant, distinct from the other classes here.
    /// </summary>
    public static int GetProtocolType() {
      return 100011;
    }

  }

}
