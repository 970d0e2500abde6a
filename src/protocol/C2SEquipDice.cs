/*
 * Carries a single string, DiceId, as Thrift field 1 and converts it to and from a Thrift protocol
 * stream. The setter marks the field in __isset, and Read assigns it through that setter when a
 * string field 1 arrives. Write sends it only when it is both marked and non-null, then writes the
 * stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SEquipDice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _diceId;

    public string DiceId
    {
      get
      {
        return _diceId;
      }
      set
      {
        __isset.diceId = true;
        this._diceId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool diceId;
    }

    public C2SEquipDice() {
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
              // A second field 1 in the same stream overwrites the first, since each match simply
              // assigns the property again.
              DiceId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SEquipDice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (DiceId != null && __isset.diceId) {
        field.Name = "diceId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(DiceId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SEquipDice(");
      __sb.Append("DiceId: ");
      // A null DiceId adds nothing, giving C2SEquipDice(DiceId: ) with an empty value.
      __sb.Append(DiceId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100037;
    }

  }

}
