/*
 * Wraps one nested invitation struct as Thrift field 1. Assigning Invitation flags it in __isset.
 * Read creates a fresh InvitationDTO and delegates the nested contents to it, and Write delegates
 * back to that object when it is non-null and flagged.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CNewInvitationNotice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private InvitationDTO _invitation;

    public InvitationDTO Invitation
    {
      get
      {
        return _invitation;
      }
      set
      {
        __isset.invitation = true;
        this._invitation = value;
      }
    }


    /// <summary>
    /// Starts false. A null assignment through the setter still raises it.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool invitation;
    }

    public S2CNewInvitationNotice() {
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
              // Each occurrence replaces any earlier object. The nested Read must stop exactly at
              // the end of its struct, or the following ReadFieldEnd and header reads fall out of
              // step.
              Invitation = new InvitationDTO();
              Invitation.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CNewInvitationNotice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A flagged but null Invitation is skipped instead of being dereferenced.
      if (Invitation != null && __isset.invitation) {
        field.Name = "invitation";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        Invitation.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CNewInvitationNotice(");
      __sb.Append("Invitation: ");
      // Null prints as <null>. Otherwise the nested object's own text is embedded.
      __sb.Append(Invitation== null ? "<null>" : Invitation.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      // Fixed identifier for this message type.
      return 100642;
    }

  }

}
