/*
 * Serializes one optional string, DiceConfigId, over a Thrift protocol as field 1. The setter
 * flags the value in __isset, and Read assigns through that setter when field 1 arrives as a
 * string. Write emits the field only when it is both flagged and non-null, and other fields on the
 * wire are skipped.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SBuyDice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _diceConfigId;

    public string DiceConfigId
    {
      get
      {
        return _diceConfigId;
      }
      set
      {
        // Assigning null still sets this flag; Write then relies on its own null check to leave
        // the field out.
        __isset.diceConfigId = true;
        this._diceConfigId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool diceConfigId;
    }

    public C2SBuyDice() {
    }

    /// <summary>
    /// Fields absent from the input are not reset, so reading into a reused instance keeps any
    /// DiceConfigId it already held.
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
            if (field.Type == Thrift.Protocol.TType.String) {
              DiceConfigId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SBuyDice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (DiceConfigId != null && __isset.diceConfigId) {
        field.Name = "diceConfigId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DiceConfigId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null DiceConfigId appends nothing, giving "C2SBuyDice(DiceConfigId: )".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SBuyDice(");
      __sb.Append("DiceConfigId: ");
      __sb.Append(DiceConfigId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100031;
    }

  }

}
