/*
 * Holds a server-to-client message with a player index and an event id string, and moves it to and
 * from a Thrift protocol stream. Each setter marks its field in __isset, and Write sends only
 * marked fields, so what Read received is what Write emits again. GetProtocolType returns this
 * class's fixed type number.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CChanceDoubleTollChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    private string _eventId;

    public PlayerEnum PlayerIndex
    {
      get
      {
        return _playerIndex;
      }
      set
      {
        __isset.playerIndex = true;
        this._playerIndex = value;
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


    /// <summary>
    /// Presence flags, false until a setter runs or a caller assigns them directly.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool eventId;
    }

    public S2CChanceDoubleTollChoice() {
    }

    /// <summary>
    /// Consumes field headers until Stop. A field is stored only on a match of both ID and wire
    /// type, and any other field is skipped so later headers stay aligned.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The cast does not check the value, so unnamed enum values pass through as is.
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CChanceDoubleTollChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.playerIndex) {
        field.Name = "playerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayerIndex);
        oprot.WriteFieldEnd();
      }
      // A null EventId is not written, even though assigning null raised its flag.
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

    /// <summary>
    /// Lists the values as stored, ignoring the flags. A null EventId leaves nothing after
    /// "EventId: ".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CChanceDoubleTollChoice(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",EventId: ");
      __sb.Append(EventId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100310;
    }

  }

}
