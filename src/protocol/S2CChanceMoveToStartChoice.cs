/*
 * Carries a player index and an event id under field IDs 1 and 2, using the property name
 * PalyerIndex as it stands. Setters flag each field in __isset, Read decodes through those
 * setters, and Write emits only the flagged fields, dropping a null EventId. ToString shows both
 * values regardless of the flags, and GetProtocolType returns this struct's fixed number.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CChanceMoveToStartChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _palyerIndex;
    private string _eventId;

    public PlayerEnum PalyerIndex
    {
      get
      {
        return _palyerIndex;
      }
      set
      {
        // Read goes through this setter, so a decoded field 1 also counts as present for a later
        // Write.
        __isset.palyerIndex = true;
        this._palyerIndex = value;
      }
    }

    public string EventId
    {
      get
      {
        return _eventId;
      }
      set
      {
        __isset.eventId = true;
        this._eventId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool palyerIndex;
      public bool eventId;
    }

    public S2CChanceMoveToStartChoice() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Nothing is reset before decoding. On a reused instance, a field missing from the input
      // keeps its old value and flag.
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop marker is the only exit from the loop, so input without one keeps reading until
        // the protocol fails.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Only an I32 field with ID 1 reaches here. If the same field arrives as another
              // type, it is skipped and the property stays untouched.
              PalyerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              EventId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CChanceMoveToStartChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.palyerIndex) {
        // The header carries this exact text, but Read never consults names. It matches on ID 1,
        // so the spelling has no effect on decoding.
        field.Name = "palyerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PalyerIndex);
        oprot.WriteFieldEnd();
      }
      // A null EventId is left out even when flagged, so the receiver sees field 2 as absent
      // rather than empty.
      if (EventId != null && __isset.eventId) {
        field.Name = "eventId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EventId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CChanceMoveToStartChoice(");
      __sb.Append("PalyerIndex: ");
      __sb.Append(PalyerIndex);
      __sb.Append(",EventId: ");
      __sb.Append(EventId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100323;
    }

  }

}
