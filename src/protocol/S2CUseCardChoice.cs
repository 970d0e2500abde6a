/*
 * Moves a player index and a card id string through a Thrift protocol. Setters raise __isset
 * flags, and Write emits only flagged fields, also dropping a null CardId. Read assigns through
 * the setters, so decoded fields become flagged. Read stops at the stop marker, skipping unknown
 * ids and mismatched types.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CUseCardChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playIndex;
    private string _cardId;

    public PlayerEnum PlayIndex
    {
      get
      {
        return _playIndex;
      }
      set
      {
        __isset.playIndex = true;
        this._playIndex = value;
      }
    }

    public string CardId
    {
      get
      {
        return _cardId;
      }
      set
      {
        __isset.cardId = true;
        this._cardId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playIndex;
      public bool cardId;
    }

    public S2CUseCardChoice() {
    }

    /// <summary>
    /// Values already on this instance survive for any field the stream leaves out, since Read
    /// never resets.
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
              // Any int casts to PlayerEnum without error, including values with no named member.
              PlayIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              CardId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CUseCardChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // PlayIndex is a value type, so only its flag decides. When never assigned it is omitted,
      // even though it reads back as the enum's zero value.
      if (__isset.playIndex) {
        field.Name = "playIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayIndex);
        oprot.WriteFieldEnd();
      }
      // A CardId assigned null keeps its flag raised but is still omitted.
      if (CardId != null && __isset.cardId) {
        field.Name = "cardId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CardId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CUseCardChoice(");
      __sb.Append("PlayIndex: ");
      __sb.Append(PlayIndex);
      __sb.Append(",CardId: ");
      // StringBuilder.Append of a null string adds nothing, so a null CardId prints as "CardId:
      // )".
      __sb.Append(CardId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100355;
    }

  }

}
