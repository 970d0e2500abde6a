/*
 * Carries a TicketType value as Thrift field 1, encoded as its I32 number. The setter records
 * presence in __isset, and Write sends the field only when it is recorded. Read casts the received
 * integer back to TicketType and assigns it through the same setter.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SBuyTicket : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Without an assignment this holds the enum's zero value, which Write does not send because
    /// the flag stays false.
    /// </summary>
    private TicketType _status;

    public TicketType Status
    {
      get
      {
        return _status;
      }
      set
      {
        __isset.status = true;
        this._status = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool status;
    }

    public C2SBuyTicket() {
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
              // The cast accepts any integer, so a number without a named TicketType member is
              // kept as that number rather than rejected.
              Status = (TicketType)iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SBuyTicket");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.status) {
        field.Name = "status";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Status);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SBuyTicket(");
      __sb.Append("Status: ");
      // Appending the enum prints its member name, or the bare number when the value has no name.
      __sb.Append(Status);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100359;
    }

  }

}
