/*
 * Holds an integer level and four strings and serialises them over a Thrift protocol under field
 * ids 1 to 5. Each setter raises the matching __isset flag. Read sets a property through its
 * setter only when the incoming field's type matches. Write walks the fields in id order and
 * writes each one that is flagged. The level is a value type and has no null to test, so its flag
 * alone decides whether it is written.
 */
namespace config
{

  [System.Serializable]
  public class DiceEffectSubConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _level;
    private string _follow;
    private string _landing;
    private string _spill;
    private string _translate;

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        // This flag is needed because an int cannot be null. Without it, Write could not tell an
        // explicit 0 from a level that was never set.
        __isset.level = true;
        this._level = value;
      }
    }

    public string Follow
    {
      get
      {
        return _follow;
      }
      set
      {
        __isset.follow = true;
        this._follow = value;
      }
    }

    public string Landing
    {
      get
      {
        return _landing;
      }
      set
      {
        __isset.landing = true;
        this._landing = value;
      }
    }

    public string Spill
    {
      get
      {
        return _spill;
      }
      set
      {
        __isset.spill = true;
        this._spill = value;
      }
    }

    public string Translate
    {
      get
      {
        return _translate;
      }
      set
      {
        __isset.translate = true;
        this._translate = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool level;
      public bool follow;
      public bool landing;
      public bool spill;
      public bool translate;
    }

    public DiceEffectSubConfig() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Read neither resets earlier values nor clears flags, so any field absent from the input
      // keeps its previous state.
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
            // Level accepts only an I32 field. A field 1 of any other type is skipped and leaves
            // both Level and its flag unchanged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Follow = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Landing = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Spill = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Translate = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closes the field, whether it was read or skipped, before the next header is read.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DiceEffectSubConfig");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Only the flag is checked here. A level that was never set stays 0 and is not written,
      // while a level explicitly set to 0 is written.
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      // Strings need both tests. A property set to null has its flag raised but is still left out
      // of the output.
      if (Follow != null && __isset.follow) {
        field.Name = "follow";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Follow);
        oprot.WriteFieldEnd();
      }
      if (Landing != null && __isset.landing) {
        field.Name = "landing";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Landing);
        oprot.WriteFieldEnd();
      }
      if (Spill != null && __isset.spill) {
        field.Name = "spill";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Spill);
        oprot.WriteFieldEnd();
      }
      if (Translate != null && __isset.translate) {
        field.Name = "translate";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Translate);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends Read's loop on the other side. The struct end follows it.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DiceEffectSubConfig(");
      __sb.Append("Level: ");
      // Level always prints as a number, so an unset level shows as 0 and looks the same as an
      // explicit 0. Check __isset.level to tell them apart.
      __sb.Append(Level);
      __sb.Append(",Follow: ");
      __sb.Append(Follow);
      __sb.Append(",Landing: ");
      __sb.Append(Landing);
      __sb.Append(",Spill: ");
      __sb.Append(Spill);
      __sb.Append(",Translate: ");
      __sb.Append(Translate);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
