/*
 * Carries one string, EquipId, as Thrift field 1, and reads and writes it on a Thrift protocol.
 * The setter flags the value in __isset. Read fills it from a string field 1 and skips anything
 * else. Write emits the field only if it is flagged and non-null, followed by the stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SEquipHero : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _equipId;

    public string EquipId
    {
      get
      {
        return _equipId;
      }
      set
      {
        __isset.equipId = true;
        this._equipId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool equipId;
    }

    /// <summary>
    /// The constructor sets nothing, so a new instance has EquipId null and its flag false, and
    /// Write sends an empty struct.
    /// </summary>
    public C2SEquipHero() {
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
              EquipId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SEquipHero");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The field goes out only when both checks hold. Clearing __isset.equipId suppresses a
      // non-null value, and assigning null suppresses a flagged one.
      if (EquipId != null && __isset.equipId) {
        field.Name = "equipId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EquipId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SEquipHero(");
      __sb.Append("EquipId: ");
      __sb.Append(EquipId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100038;
    }

  }

}
