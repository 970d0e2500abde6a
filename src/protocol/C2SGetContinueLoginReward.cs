/*
 * Carries one string, ContinueLoginId, as Thrift field 1. The setter marks it present in __isset,
 * and Read fills it through the setter when field 1 comes as a string. Write emits it only if it
 * is present and non-null, and Read skips any other incoming field.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SGetContinueLoginReward : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Null until it is assigned or read from the stream.
    /// </summary>
    private string _continueLoginId;

    public string ContinueLoginId
    {
      get
      {
        return _continueLoginId;
      }
      set
      {
        __isset.continueLoginId = true;
        this._continueLoginId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool continueLoginId;
    }

    public C2SGetContinueLoginReward() {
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
            // A field 1 sent with another wire type is skipped and leaves ContinueLoginId and its
            // flag untouched.
            if (field.Type == Thrift.Protocol.TType.String) {
              ContinueLoginId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SGetContinueLoginReward");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: a new instance with nothing set writes only the stop marker, while after
      // ContinueLoginId = "7" it writes field 1 and then the stop.
      if (ContinueLoginId != null && __isset.continueLoginId) {
        field.Name = "continueLoginId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ContinueLoginId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SGetContinueLoginReward(");
      __sb.Append("ContinueLoginId: ");
      __sb.Append(ContinueLoginId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100045;
    }

  }

}
