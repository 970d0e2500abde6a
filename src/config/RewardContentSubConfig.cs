/*
 * Holds one reward item as an integer Type, a string Code and an integer Amount, carried as Thrift
 * fields 1, 2 and 3. RewardConfig reads and writes these items inside its list, calling Read and
 * Write once per element. Each setter marks a flag in __isset. Write emits the two integers
 * whenever their flags are set, and emits Code only when it is also non-null.
 */
namespace config
{

  [System.Serializable]
  public class RewardContentSubConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Type is a plain int here; this class places no range or meaning on its values.
    /// </summary>
    private int _type;
    private string _code;
    private int _amount;

    public int Type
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

    public string Code
    {
      get
      {
        return _code;
      }
      set
      {
        __isset.code = true;
        this._code = value;
      }
    }

    public int Amount
    {
      get
      {
        return _amount;
      }
      set
      {
        __isset.amount = true;
        this._amount = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool type;
      public bool code;
      public bool amount;
    }

    public RewardContentSubConfig() {
    }

    /// <summary>
    /// Consumes one struct up to its own Stop marker. That is what lets RewardConfig read list
    /// elements back to back without knowing their byte length.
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
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Code = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Amount = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("RewardContentSubConfig");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Gated on the flag alone: a Type of 0 assigned through the property is written as I32 0,
      // but a never-assigned Type is left out.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (Code != null && __isset.code) {
        field.Name = "code";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Code);
        oprot.WriteFieldEnd();
      }
      if (__isset.amount) {
        field.Name = "amount";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Amount);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Example: Type 2, Code null and Amount 10 give "RewardContentSubConfig(Type: 2,Code: ,Amount:
    /// 10)", since appending a null string adds nothing.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("RewardContentSubConfig(");
      __sb.Append("Type: ");
      __sb.Append(Type);
      __sb.Append(",Code: ");
      __sb.Append(Code);
      __sb.Append(",Amount: ");
      __sb.Append(Amount);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
