/*
 * Carries an identifier string, a nested UserInfoDTO and a 64-bit integer across a Thrift
 * protocol. Setters raise __isset flags. Read builds the nested object by handing the protocol to
 * its own Read, and Write likewise delegates to the nested object's Write between this struct's
 * field markers.
 */
namespace protocol
{

  [System.Serializable]
  public class InvitationDTO : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private UserInfoDTO _from;
    private long _time;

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

    public UserInfoDTO From
    {
      get
      {
        return _from;
      }
      // Stores the given reference as is, so later changes to that UserInfoDTO are seen by this
      // invitation.
      set
      {
        __isset.from = true;
        this._from = value;
      }
    }

    public long Time
    {
      get
      {
        return _time;
      }
      set
      {
        __isset.time = true;
        this._time = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool from;
      public bool time;
    }

    public InvitationDTO() {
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
            if (field.Type == Thrift.Protocol.TType.String) {
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // A new UserInfoDTO is created on each read, replacing any previous one. It consumes
              // its own fields up to its own Stop marker before ReadFieldEnd here runs, which
              // keeps the outer loop aligned.
              From = new UserInfoDTO();
              From.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I64) {
              Time = iprot.ReadI64();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("InvitationDTO");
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
      // The nested object is written only when non-null and flagged. Its Write emits its own
      // struct begin, fields and stop marker inside this field.
      if (From != null && __isset.from) {
        field.Name = "from";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        From.Write(oprot);
        oprot.WriteFieldEnd();
      }
      // Time is written whenever flagged, including 0.
      if (__isset.time) {
        field.Name = "time";
        field.Type = Thrift.Protocol.TType.I64;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI64(Time);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("InvitationDTO(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",From: ");
      // Prints "<null>" for a missing sender, otherwise the nested object's own ToString output.
      __sb.Append(From== null ? "<null>" : From.ToString());
      __sb.Append(",Time: ");
      __sb.Append(Time);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
