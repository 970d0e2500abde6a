/*
 * Carries one optional 32-bit integer, Diamond, as field 1. The setter flags it, and Write emits
 * it only when flagged. Read assigns through the setter, so a received value is flagged.
 * Mismatched types and unknown IDs are skipped.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CExtendPackage : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _diamond;

    public int Diamond
    {
      get
      {
        return _diamond;
      }
      set
      {
        __isset.diamond = true;
        this._diamond = value;
      }
    }


    /// <summary>
    /// Read never clears these flags, so a reused instance keeps an earlier Diamond if a later
    /// message lacks field 1.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool diamond;
    }

    public S2CExtendPackage() {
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
              Diamond = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CExtendPackage");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Presence, not value, decides: Diamond = 0 writes a 0, while an unassigned Diamond writes
      // nothing.
      if (__isset.diamond) {
        field.Name = "diamond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Diamond);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CExtendPackage(");
      __sb.Append("Diamond: ");
      // Ignores the flag, so new S2CExtendPackage() prints S2CExtendPackage(Diamond: 0).
      __sb.Append(Diamond);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static constant, different for each class shown.
    /// </summary>
    public static int GetProtocolType() {
      return 100329;
    }

  }

}
