/*
 * Carries a player index, an accepted flag and a card identifier as a Thrift struct with IDs 1 to
 * 3. Setters mark each field in __isset. Read assigns through them and skips fields with an
 * unknown ID or the wrong type. Write emits only the marked fields, and the string field also
 * needs a non-null value.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CChanceGiveCard : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    /// <summary>
    /// A bool defaults to false, so only __isset.accepted tells a false that was sent from a field
    /// that was never sent.
    /// </summary>
    private bool _accepted;
    private string _cardID;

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

    public bool Accepted
    {
      get
      {
        return _accepted;
      }
      set
      {
        __isset.accepted = true;
        this._accepted = value;
      }
    }

    public string CardID
    {
      get
      {
        return _cardID;
      }
      set
      {
        __isset.cardID = true;
        this._cardID = value;
      }
    }


    /// <summary>
    /// The flags are never cleared here, so flags set by an earlier Read persist when the instance
    /// is reused.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool accepted;
      public bool cardID;
    }

    public S2CChanceGiveCard() {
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
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              // Read only when the wire type is Bool; any other type for ID 2 is skipped and
              // Accepted stays as it was.
              Accepted = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              CardID = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CChanceGiveCard");
      oprot.WriteStructBegin(struc);
      // Example: with PlayerIndex set, Accepted = false assigned and CardID untouched, Write emits
      // fields 1 and 2 and then Stop. The reader gets Accepted false with its flag true.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.playerIndex) {
        field.Name = "playerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayerIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.accepted) {
        field.Name = "accepted";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Accepted);
        oprot.WriteFieldEnd();
      }
      // A CardID assigned null is flagged but not written.
      if (CardID != null && __isset.cardID) {
        field.Name = "cardID";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CardID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Accepted prints as True or False, and a null CardID prints as nothing; flags are ignored.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CChanceGiveCard(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",Accepted: ");
      __sb.Append(Accepted);
      __sb.Append(",CardID: ");
      __sb.Append(CardID);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Returns a class-level constant without needing an instance.
    /// </summary>
    public static int GetProtocolType() {
      return 100320;
    }

  }

}
