/*
 * Carries one optional nested clover-mail record and converts it to and from a Thrift struct. The
 * setter raises __isset.cloverMail. Write emits field 1 only when that flag is set and the value
 * is non-null. Read decodes the nested record by handing the stream to a new CloverMailDTO.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CSendCloverNotice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private CloverMailDTO _cloverMail;

    public CloverMailDTO CloverMail
    {
      get
      {
        return _cloverMail;
      }
      set
      {
        __isset.cloverMail = true;
        this._cloverMail = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool cloverMail;
    }

    public S2CSendCloverNotice() {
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The object is assigned before it reads itself, so the flag is set even if the
              // nested decode throws.
              CloverMail = new CloverMailDTO();
              CloverMail.Read(iprot);
            } else { 
              // A field 1 with a non-struct wire type is skipped whole, and CloverMail keeps its
              // earlier value.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CSendCloverNotice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Setting CloverMail to null raises the flag, but this check still omits the field.
      if (CloverMail != null && __isset.cloverMail) {
        field.Name = "cloverMail";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        CloverMail.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CSendCloverNotice(");
      __sb.Append("CloverMail: ");
      // A null mail shows as "<null>" rather than an empty string.
      __sb.Append(CloverMail== null ? "<null>" : CloverMail.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100343;
    }

  }

}
