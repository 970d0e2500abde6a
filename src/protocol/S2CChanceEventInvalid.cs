/*
 * Holds a player index and a state identifier and moves them through a Thrift protocol in both
 * directions. Each property setter marks its field in __isset. Read assigns through those setters,
 * and Write sends only fields whose flag is true, so a value crosses the wire only if it was
 * assigned.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CChanceEventInvalid : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    private string _stateId;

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

    public string StateId
    {
      get
      {
        return _stateId;
      }
      set
      {
        __isset.stateId = true;
        this._stateId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool stateId;
    }

    public S2CChanceEventInvalid() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Reads fields in whatever order they arrive until the Stop marker. An unknown ID, or a
      // known ID with the wrong wire type, is skipped, and that property and its flag stay as they
      // were.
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
              // The cast keeps any 32-bit value, even one that matches no PlayerEnum member.
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              StateId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CChanceEventInvalid");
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
      // Assigning null to StateId still sets its flag, but the null check keeps the field off the
      // wire.
      if (StateId != null && __isset.stateId) {
        field.Name = "stateId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StateId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints both fields whether or not they were set; a null StateId appends nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CChanceEventInvalid(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",StateId: ");
      __sb.Append(StateId);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static, so it needs no instance; each message class here returns its own constant.
    /// </summary>
    public static int GetProtocolType() {
      return 100313;
    }

  }

}
