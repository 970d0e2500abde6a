/*
 * Carries one string, ServerEventId, as a Thrift struct. Assigning it marks the field present in
 * __isset. Write sends field 1 only when the value is non-null and marked. Read accepts field 1
 * only with a string wire type and skips any other field, so an unrecognized field does not break
 * decoding.
 */
namespace protocol
{

  [System.Serializable]
  public class ContinueLoginDTO : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _serverEventId;

    public string ServerEventId
    {
      get
      {
        return _serverEventId;
      }
      set
      {
        // The flag is set even for null; the null test in Write keeps a null value from being
        // sent.
        __isset.serverEventId = true;
        this._serverEventId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool serverEventId;
    }

    public ContinueLoginDTO() {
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
              // Assigning through the property marks the field present, so a decoded object writes
              // it back unchanged.
              ServerEventId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ContinueLoginDTO");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both checks are required: the flag records assignment, and the null test prevents
      // WriteString from receiving null.
      if (ServerEventId != null && __isset.serverEventId) {
        field.Name = "serverEventId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ServerEventId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ContinueLoginDTO(");
      __sb.Append("ServerEventId: ");
      // A null value appends nothing, so the text ends in "ServerEventId: )".
      __sb.Append(ServerEventId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
