/*
 * Holds one string, CloverMailId, sent as Thrift field 1. Its setter raises __isset.cloverMailId.
 * Read sets it only when field 1 arrives typed as a string, and Write includes it only when it is
 * flagged and non-null, otherwise sending just the stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SGetClover : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _cloverMailId;

    public string CloverMailId
    {
      get
      {
        return _cloverMailId;
      }
      set
      {
        // Assigning null still sets this flag; the null test in Write is what keeps a null id off
        // the wire.
        __isset.cloverMailId = true;
        this._cloverMailId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool cloverMailId;
    }

    public C2SGetClover() {
    }

    /// <summary>
    /// Read does not reset the instance, so a field absent from the stream keeps its earlier value
    /// and flag.
    /// </summary>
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
            if (field.Type == Thrift.Protocol.TType.String) {
              CloverMailId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SGetClover");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (CloverMailId != null && __isset.cloverMailId) {
        field.Name = "cloverMailId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CloverMailId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SGetClover(");
      __sb.Append("CloverMailId: ");
      // A null id appends nothing, giving "C2SGetClover(CloverMailId: )".
      __sb.Append(CloverMailId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100044;
    }

  }

}
