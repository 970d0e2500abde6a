/*
 * Carries a single string across a Thrift protocol, and its static GetProtocolType returns a fixed
 * integer. Assigning Info raises its __isset flag. Read assigns Info when field 1 arrives as a
 * string, and Write sends it only when the flag is set and the value is non-null.
 */
namespace protocol
{

  [System.Serializable]
  public class GMBroadcast : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _info;

    public string Info
    {
      get
      {
        return _info;
      }
      // Setting Info, even to null, raises the flag; Write's own null check decides what is
      // actually sent.
      set
      {
        __isset.info = true;
        this._info = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool info;
    }

    public GMBroadcast() {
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
          // A field 1 of any other wire type is skipped, which leaves Info and its flag unchanged.
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Info = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GMBroadcast");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The null check keeps an Info explicitly set to null out of WriteString; the field is
      // simply left out.
      if (Info != null && __isset.info) {
        field.Name = "info";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Info);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GMBroadcast(");
      __sb.Append("Info: ");
      // A null Info appends nothing, giving "GMBroadcast(Info: )".
      __sb.Append(Info);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static, so callers can get the constant without an instance.
    /// </summary>
    public static int GetProtocolType() {
      return 100059;
    }

  }

}
