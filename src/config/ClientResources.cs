/*
 * Describes one client resource entry as three optional strings (an id, a picture id and a
 * translate id) and moves it to and from a Thrift protocol as fields 1, 2 and 3. Each property
 * setter raises its matching Isset flag, and Read assigns through those setters, so the flags show
 * which fields arrived. Write emits a field only when its value is non-null and its flag is set.
 * It always closes with the Stop marker that Read's loop waits for.
 */
namespace config
{

  [System.Serializable]
  public class ClientResources : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _pictureId;
    private string _translateId;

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

    public string PictureId
    {
      get
      {
        return _pictureId;
      }
      set
      {
        __isset.pictureId = true;
        this._pictureId = value;
      }
    }

    public string TranslateId
    {
      get
      {
        return _translateId;
      }
      set
      {
        __isset.translateId = true;
        this._translateId = value;
      }
    }


    /// <summary>
    /// All flags start false. Setting a property to null still raises its flag, but Write skips a
    /// null value anyway.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool pictureId;
      public bool translateId;
    }

    public ClientResources() {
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
            // A field with the expected id but another wire type is skipped, leaving both the
            // property and its flag untouched.
            if (field.Type == Thrift.Protocol.TType.String) {
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              PictureId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              TranslateId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Field ids other than 1, 2 and 3 are skipped, so data carrying extra fields still
          // reads.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ClientResources");
      oprot.WriteStructBegin(struc);
      // One TField object is reused for all three fields. Each branch overwrites its name, type
      // and id before writing.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (PictureId != null && __isset.pictureId) {
        field.Name = "pictureId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PictureId);
        oprot.WriteFieldEnd();
      }
      if (TranslateId != null && __isset.translateId) {
        field.Name = "translateId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TranslateId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ClientResources(");
      __sb.Append("Id: ");
      // A null string appends nothing, so an unset picture id prints as "ClientResources(Id:
      // x,PictureId: ,TranslateId: t)".
      __sb.Append(Id);
      __sb.Append(",PictureId: ");
      __sb.Append(PictureId);
      __sb.Append(",TranslateId: ");
      __sb.Append(TranslateId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
