/*
 * Carries a record of two strings, two 32-bit integers and a 64-bit integer across a Thrift
 * protocol. Setters raise per-field __isset flags. Read assigns through those setters when the
 * field ID and wire type match, and Write sends only flagged fields, also dropping null strings.
 * Numeric fields therefore round-trip even when zero, as long as they were assigned.
 */
namespace protocol
{

  [System.Serializable]
  public class HeroDTO : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _configId;
    private int _level;
    private int _exp;
    /// <summary>
    /// The only 64-bit field, sent as field 5 with type I64 rather than I32.
    /// </summary>
    private long _holdTime;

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

    public long HoldTime
    {
      get
      {
        return _holdTime;
      }
      // Raises the flag on every assignment, so HoldTime = 0 is still sent by Write.
      set
      {
        __isset.holdTime = true;
        this._holdTime = value;
      }
    }


    /// <summary>
    /// A flag is raised only through a setter or cleared directly by callers. Nothing in this class
    /// resets it, including Read.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool configId;
      public bool level;
      public bool exp;
      public bool holdTime;
    }

    public HeroDTO() {
    }

    /// <summary>
    /// Loops over incoming fields until Stop, dispatching on IDs 1 to 5. Anything else, or a
    /// matching ID with an unexpected type, is skipped. Fields missing from the input keep their
    /// prior value and flag on a reused instance.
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
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Exp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // An I32-typed field 5 does not match and is skipped, so HoldTime is left unchanged
            // rather than widened.
            if (field.Type == Thrift.Protocol.TType.I64) {
              HoldTime = iprot.ReadI64();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("HeroDTO");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The two string fields need a non-null value as well as the flag; the three numeric fields
      // below need only the flag.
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
      // Level and Exp are written whenever flagged, including 0 or negative values.
      if (__isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Level);
        oprot.WriteFieldEnd();
      }
      if (__isset.exp) {
        field.Name = "exp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Exp);
        oprot.WriteFieldEnd();
      }
      if (__isset.holdTime) {
        field.Name = "holdTime";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(HoldTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Numbers print with their default formatting and null strings print as empty, e.g.
    /// "HeroDTO(Id: ,ConfigId: ,Level: 0,Exp: 0,HoldTime: 0)" for a fresh instance.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("HeroDTO(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",ConfigId: ");
      __sb.Append(ConfigId);
      __sb.Append(",Level: ");
      __sb.Append(Level);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",HoldTime: ");
      __sb.Append(HoldTime);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
