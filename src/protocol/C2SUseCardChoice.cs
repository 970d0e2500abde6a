/*
 * Carries one string, CardId, through a Thrift protocol. Assigning CardId marks it present in
 * __isset. Write sends field 1 only when it is non-null and marked. Read takes field 1 only when
 * its wire type is string and skips every other field.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SUseCardChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _cardId;

    public string CardId
    {
      get
      {
        return _cardId;
      }
      set
      {
        // The flag is set even for null; Write pairs it with a null test before sending.
        __isset.cardId = true;
        this._cardId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool cardId;
    }

    public C2SUseCardChoice() {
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
              // Assigning through the property sets the present flag as well as the value.
              CardId = iprot.ReadString();
            } else { 
              // A mismatched type for field 1 is skipped rather than read, so CardId keeps its
              // earlier value.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SUseCardChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (CardId != null && __isset.cardId) {
        field.Name = "cardId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CardId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SUseCardChoice(");
      __sb.Append("CardId: ");
      // A null CardId appends nothing, giving "C2SUseCardChoice(CardId: )".
      __sb.Append(CardId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100367;
    }

  }

}
