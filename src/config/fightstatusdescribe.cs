/*
 * Holds one status-description record with five fields and moves it to and from a Thrift protocol
 * stream. Setters flag each field in __isset, and Read assigns through them. Write emits only
 * flagged fields, in ID order 1 to 5, followed by a stop marker that ends Read's loop. The two
 * string fields are written only when they are also non-null.
 */
#pragma warning disable 0219
namespace config {

  [System.Serializable()]
  public class FightStatusDescribe : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
    private string _id;
    private config.StatusDisplayType _displayType;
    private config.DecribeEnumType _decribeEnumType;
    private string _translateId;
    private config.MapTypeEnum1 _mapType;

    /// <summary>
    /// Flags start false and only setters turn them true, so a fresh instance writes nothing but
    /// the stop marker.
    /// </summary>
    [System.Serializable()]
    public struct Isset {
      public bool id;
      public bool displayType;
      public bool decribeEnumType;
      public bool translateId;
      public bool mapType;
    }
    public Isset __isset;

    public FightStatusDescribe() {
    }

    /// <summary>
    /// Each setter stores the value and marks the field present, even when the value is null or the
    /// default.
    /// </summary>
    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public config.StatusDisplayType DisplayType {
      get {
        return _displayType;
      }
      set {
        __isset.displayType = true;
        this._displayType = value;
      }
    }

    public config.DecribeEnumType DecribeEnumType {
      get {
        return _decribeEnumType;
      }
      set {
        __isset.decribeEnumType = true;
        this._decribeEnumType = value;
      }
    }

    public string TranslateId {
      get {
        return _translateId;
      }
      set {
        __isset.translateId = true;
        this._translateId = value;
      }
    }

    public config.MapTypeEnum1 MapType {
      get {
        return _mapType;
      }
      set {
        __isset.mapType = true;
        this._mapType = value;
      }
    }

    /// <summary>
    /// Reads field headers until the stop marker. Each ID from 1 to 5 is accepted only with its
    /// expected wire type, and anything else is skipped so the stream stays aligned. Fields not
    /// present in the stream keep their prior values and flags, since nothing is reset first.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The three enum fields travel as I32 and are cast back without a range check, so a
              // number with no named member is kept as is.
              DisplayType = (config.StatusDisplayType)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              DecribeEnumType = (config.DecribeEnumType)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              TranslateId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MapType = (config.MapTypeEnum1)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unrecognised IDs are skipped whole, including any nested content, so later fields
          // still decode.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// For example, with DisplayType assigned and TranslateId set to null, only field 2 is written:
    /// TranslateId is flagged but fails the null check.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightStatusDescribe");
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
      // Enum fields need only their flag, so one assigned its zero value is still written.
      if (__isset.displayType) {
        field.Name = "displayType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)DisplayType);
        oprot.WriteFieldEnd();
      }
      if (__isset.decribeEnumType) {
        field.Name = "decribeEnumType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)DecribeEnumType);
        oprot.WriteFieldEnd();
      }
      if (TranslateId != null && __isset.translateId) {
        field.Name = "translateId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TranslateId);
        oprot.WriteFieldEnd();
      }
      if (__isset.mapType) {
        field.Name = "mapType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)MapType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all five fields regardless of flags. Enums appear by member name, or as a plain
    /// number when no member matches.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightStatusDescribe(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",DisplayType: ");
      __sb.Append(DisplayType);
      __sb.Append(",DecribeEnumType: ");
      __sb.Append(DecribeEnumType);
      __sb.Append(",TranslateId: ");
      __sb.Append(TranslateId);
      __sb.Append(",MapType: ");
      __sb.Append(MapType);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
