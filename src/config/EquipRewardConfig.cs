/*
 * Pairs a type string with an integer count and serialises the pair over a Thrift protocol.
 * Setters raise presence flags in __isset. Read assigns field 1 as a string and field 2 as an I32
 * through those setters. Write emits each field only when its flag is set, and the string must
 * also be non-null.
 */
namespace config
{

  [System.Serializable]
  public class EquipRewardConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _type;
    private int _number;

    public string Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public int Number
    {
      get
      {
        return _number;
      }
      set
      {
        // An int cannot be null, so this flag is the only record that Number was given a value.
        // That includes a value of 0.
        __isset.number = true;
        this._number = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool number;
    }

    public EquipRewardConfig() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The Stop marker ends the struct. Only fields seen before it are assigned.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Type = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // If field 2 arrives with another type, such as a string, it is skipped. Number then
            // keeps its previous value, which is 0 on a new instance.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Number = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("EquipRewardConfig");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Type != null && __isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Type);
        oprot.WriteFieldEnd();
      }
      // The flag is the only test here. An instance where only Type is set writes field 1 alone,
      // even though Number reads as 0.
      if (__isset.number) {
        field.Name = "number";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Number);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("EquipRewardConfig(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Number: ");
      // An unset Number prints as 0, the same as an explicit 0.
      __sb.Append(Number);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
