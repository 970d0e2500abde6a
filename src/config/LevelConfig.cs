/*
 * Holds two integers, a level and an experience amount, as Thrift I32 fields 1 and 2, with
 * presence flags that track which were assigned. Read sets each value it finds through the
 * property, and Write emits a value only when its flag is set.
 */
namespace config
{

  [System.Serializable]
  public class LevelConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _level;
    private int _exp;

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        // The flag decides presence, not the value, so an assigned 0 is still written.
        this._level = value;
      }
    }

    public int Exp
    {
      get
      {
        return _exp;
      }
      set
      {
        __isset.exp = true;
        this._exp = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool level;
      public bool exp;
    }

    public LevelConfig() {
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
              // Assigning through Level rather than the backing field sets the flag, so a value
              // read from the stream is written back out.
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LevelConfig");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An int cannot be null, so only the flag is checked. An unassigned Level writes nothing,
      // and a reader then keeps Level at its default of 0 with the flag clear.
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LevelConfig(");
      __sb.Append("Level: ");
      // An unassigned field prints as 0, so this output cannot tell an absent value from a zero
      // one.
      __sb.Append(Level);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
