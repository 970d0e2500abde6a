/*
 * Carries a string InvitationId (field 1) and a bool Accept (field 2) over Thrift. Each setter
 * raises its __isset flag, and Read assigns through the setters as matching fields arrive, in any
 * order. Write sends InvitationId only when it is set and non-null, but sends Accept whenever its
 * flag is set.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SRespondFriend : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _invitationId;
    /// <summary>
    /// False by default; only __isset.accept tells an assigned false apart from a value never
    /// given.
    /// </summary>
    private bool _accept;

    public string InvitationId
    {
      get
      {
        return _invitationId;
      }
      set
      {
        __isset.invitationId = true;
        this._invitationId = value;
      }
    }

    public bool Accept
    {
      get
      {
        return _accept;
      }
      set
      {
        __isset.accept = true;
        this._accept = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool invitationId;
      public bool accept;
    }

    public C2SRespondFriend() {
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
        // Fields are matched by ID, not position, so a stream with field 2 before field 1 reads
        // the same.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              InvitationId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              // Only a field typed Bool is taken; any other type under ID 2 is skipped, and Accept
              // stays as it was.
              Accept = iprot.ReadBool();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SRespondFriend");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (InvitationId != null && __isset.invitationId) {
        field.Name = "invitationId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(InvitationId);
        oprot.WriteFieldEnd();
      }
      // A bool has no null, so Accept = false with the flag set still sends field 2 as false.
      if (__isset.accept) {
        field.Name = "accept";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Accept);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SRespondFriend(");
      __sb.Append("InvitationId: ");
      __sb.Append(InvitationId);
      __sb.Append(",Accept: ");
      // Prints False for an Accept that was never set, the same as for an explicit false.
      __sb.Append(Accept);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100046;
    }

  }

}
