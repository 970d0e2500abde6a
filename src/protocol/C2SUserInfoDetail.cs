/*
 * Carries one string, DetailUserId, through a Thrift protocol. Assigning it marks the field
 * present in __isset. Write sends field 1 only when the value is non-null and marked. Read accepts
 * field 1 only with a string wire type and skips other fields.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SUserInfoDetail : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _detailUserId;

    public string DetailUserId
    {
      get
      {
        return _detailUserId;
      }
      set
      {
        // The flag records that a value was assigned, including null; Write also checks for null
        // before sending.
        __isset.detailUserId = true;
        this._detailUserId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool detailUserId;
    }

    public C2SUserInfoDetail() {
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
            if (field.Type == Thrift.Protocol.TType.String) {
              // Setting through the property marks the field present, so writing the decoded
              // object sends the value again.
              DetailUserId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SUserInfoDetail");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Without the flag check, a value set directly on the private field would not be sent;
      // without the null check, WriteString could receive null.
      if (DetailUserId != null && __isset.detailUserId) {
        field.Name = "detailUserId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DetailUserId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SUserInfoDetail(");
      __sb.Append("DetailUserId: ");
      // A null value appends nothing, so the output ends in "DetailUserId: )".
      __sb.Append(DetailUserId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100057;
    }

  }

}
