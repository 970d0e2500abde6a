/*
 * Carries two optional strings, an id and a next id, and reads or writes them as Thrift fields 1
 * and 2. Each property setter marks its field present in __isset, and Read assigns through those
 * setters. Write sends only fields that are present and non-null, then closes with a stop marker.
 */
namespace config
{

  [System.Serializable]
  public class ServerEventSerialEvent : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _nextID;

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

    public string NextID
    {
      get
      {
        return _nextID;
      }
      set
      {
        __isset.nextID = true;
        this._nextID = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool nextID;
    }

    public ServerEventSerialEvent() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // The loop ends only at a stop field. Fields may arrive in any order, and a field missing
        // from the stream keeps whatever value the instance already held.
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
              // A known ID with an unexpected wire type is skipped rather than rejected, so NextID
              // or Id stays unchanged.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              NextID = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped whole, so data carrying extra fields can still be read.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ServerEventSerialEvent");
      oprot.WriteStructBegin(struc);
      // One TField is reused, so each block below sets name, type and ID before WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (NextID != null && __isset.nextID) {
        field.Name = "nextID";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NextID);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("ServerEventSerialEvent(");
      __sb.Append("Id: ");
      // A null string appends nothing, so an unset Id prints as "ServerEventSerialEvent(Id:
      // ,NextID: ...)".
      __sb.Append(Id);
      __sb.Append(",NextID: ");
      __sb.Append(NextID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
