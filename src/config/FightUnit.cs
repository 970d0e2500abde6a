/*
 * Holds an id and a formula string and serialises them over a Thrift protocol as fields 1 and 2.
 * Setters raise the matching __isset flags. Read assigns through those setters only when a field
 * arrives as a string. Write emits each string only when its flag is set and the value is
 * non-null, so a unit read and then written keeps the same fields.
 */
namespace config
{

  [System.Serializable]
  public class FightUnit : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _formula;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public string Formula
    {
      get
      {
        return _formula;
      }
      set
      {
        __isset.formula = true;
        this._formula = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool formula;
    }

    public FightUnit() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Read does not clear earlier values or flags. A field that is absent from the input keeps
      // what the instance already held.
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
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A formula that arrives as any other type is skipped. On a new instance, Formula then
            // stays null and unflagged.
            if (field.Type == Thrift.Protocol.TType.String) {
              Formula = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightUnit");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      // Both tests are needed. The setter raises the flag even for null, and writing a null string
      // is avoided by leaving the field out.
      if (Formula != null && __isset.formula) {
        field.Name = "formula";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Formula);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightUnit(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Formula: ");
      // A null Formula appends nothing, so the output ends in ",Formula: )".
      __sb.Append(Formula);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
