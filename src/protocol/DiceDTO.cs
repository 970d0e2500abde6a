/*
 * Carries a dice record made of two strings and an integer across a Thrift protocol. Each property
 * setter raises a matching __isset flag. Read assigns through those setters as fields arrive, and
 * Write checks the flags so only assigned fields are sent. A round trip therefore keeps an
 * unassigned Level apart from one explicitly set to 0.
 */
namespace protocol
{

  [System.Serializable]
  public class DiceDTO : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _configId;
    private int _level;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // The flag is raised for any value, null included. Write still drops a null Id, so Id =
        // null marks the field as set but sends nothing.
        __isset.id = true;
        this._id = value;
      }
    }

    public string ConfigId
    {
      get
      {
        return _configId;
      }
      set
      {
        __isset.configId = true;
        this._configId = value;
      }
    }

    public int Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }


    /// <summary>
    /// This is a public field of struct type, so callers can clear a flag in place. For example,
    /// dto.__isset.level = false makes Write omit Level while the property still returns its value.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool configId;
      public bool level;
    }

    public DiceDTO() {
    }

    /// <summary>
    /// Reads field headers until the Stop marker and dispatches on the numeric ID. An unknown ID,
    /// or a known ID with an unexpected wire type, is skipped whole so the stream stays aligned.
    /// Nothing is reset first, so fields absent from the input keep whatever this instance already
    /// held.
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
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              ConfigId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Level = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DiceDTO");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A string field needs both a non-null value and its flag. One TField instance is refilled
      // for each field before WriteFieldBegin.
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (ConfigId != null && __isset.configId) {
        field.Name = "configId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ConfigId);
        oprot.WriteFieldEnd();
      }
      // An int has no null case, so the flag alone decides whether Level is written, even when it
      // is 0.
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null string appends nothing, so an unset Id prints as "Id: " followed directly by the
    /// comma.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DiceDTO(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",ConfigId: ");
      __sb.Append(ConfigId);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
