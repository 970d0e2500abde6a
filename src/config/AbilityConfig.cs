/*
 * Holds the four string fields of an ability entry and moves them through a Thrift protocol. Each
 * property setter also raises the matching __isset flag. Read fills properties by field IDs 1 to 4
 * through those setters, and Write emits only the fields whose value is non-null and whose flag is
 * raised. A value assigned straight to a backing field, bypassing the property, is therefore
 * dropped by Write.
 */
namespace config
{

  [System.Serializable]
  public class AbilityConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _abilityName;
    private string _abb;
    private string _tips;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Setting the property, even to null, marks the field present; Write still omits it while
        // the value is null.
        __isset.id = true;
        this._id = value;
      }
    }

    public string AbilityName
    {
      get
      {
        return _abilityName;
      }
      set
      {
        __isset.abilityName = true;
        this._abilityName = value;
      }
    }

    public string Abb
    {
      get
      {
        return _abb;
      }
      set
      {
        __isset.abb = true;
        this._abb = value;
      }
    }

    public string Tips
    {
      get
      {
        return _tips;
      }
      set
      {
        __isset.tips = true;
        this._tips = value;
      }
    }


    /// <summary>
    /// All flags start false on a new instance, so a fresh object writes an empty struct until a
    /// property is assigned.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool abilityName;
      public bool abb;
      public bool tips;
    }

    public AbilityConfig() {
    }

    /// <summary>
    /// Read does not clear earlier values: fields absent from the input keep what they held, and
    /// their flags stay as they were.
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
            // A field with ID 1 but a non-string wire type is skipped rather than read, which
            // leaves Id and its flag unchanged.
            if (field.Type == Thrift.Protocol.TType.String) {
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              AbilityName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Abb = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Tips = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs are skipped by their wire type, so input carrying extra fields can still
          // be read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("AbilityConfig");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both checks are needed: the flag shows the field was assigned, and the null check keeps a
      // null string from being passed to WriteString.
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (AbilityName != null && __isset.abilityName) {
        field.Name = "abilityName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(AbilityName);
        oprot.WriteFieldEnd();
      }
      if (Abb != null && __isset.abb) {
        field.Name = "abb";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Abb);
        oprot.WriteFieldEnd();
      }
      if (Tips != null && __isset.tips) {
        field.Name = "tips";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Tips);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("AbilityConfig(");
      __sb.Append("Id: ");
      // Appending a null string adds nothing, so an unset Id shows as "Id: " with no value.
      __sb.Append(Id);
      __sb.Append(",AbilityName: ");
      __sb.Append(AbilityName);
      __sb.Append(",Abb: ");
      __sb.Append(Abb);
      __sb.Append(",Tips: ");
      __sb.Append(Tips);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
