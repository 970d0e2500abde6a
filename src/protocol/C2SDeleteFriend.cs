/*
 * Carries one string, DeletedUserId, as Thrift field 1 and converts it to and from a Thrift
 * protocol stream. The property setter marks the value as present in __isset. Read fills the
 * property from the stream, and Write emits the field only when it is both marked and non-null,
 * then ends the struct with a stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SDeleteFriend : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _deletedUserId;

    public string DeletedUserId
    {
      get
      {
        return _deletedUserId;
      }
      set
      {
        // Any assignment marks the field as set, including null. Write still omits a null value,
        // so both conditions must hold for the field to go out.
        __isset.deletedUserId = true;
        this._deletedUserId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool deletedUserId;
    }

    public C2SDeleteFriend() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop marker ends the struct, and until then fields are read in whatever order they
        // arrive.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              DeletedUserId = iprot.ReadString();
            } else { 
              // A field 1 with a non-string wire type is consumed and dropped, leaving
              // DeletedUserId and its flag as they were.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SDeleteFriend");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (DeletedUserId != null && __isset.deletedUserId) {
        field.Name = "deletedUserId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DeletedUserId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SDeleteFriend(");
      __sb.Append("DeletedUserId: ");
      __sb.Append(DeletedUserId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100033;
    }

  }

}
