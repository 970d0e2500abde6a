/*
 * Carries a ResponseCode status plus two string ids as a Thrift struct. Each setter marks its flag
 * in __isset. Write sends status whenever its flag is set, and sends each string only when it is
 * non-null and marked. Read maps field 1 to Status by casting an I32, fields 2 and 3 to the
 * strings, and skips any other field. Because each field has its own flag, a response can carry a
 * status with no ids. GetProtocolType returns a fixed integer that differs from those of the other
 * message classes here.
 */
namespace protocol
{

  [System.Serializable]
  public class CreateUserInfoRsp : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private ResponseCode _status;
    private string _heroId;
    private string _uniqueId;

    public ResponseCode Status
    {
      get
      {
        return _status;
      }
      set
      {
        // Marking the flag is what lets Write send the status; a status left unassigned is
        // omitted, even though reading the property still yields the enum's zero value.
        __isset.status = true;
        this._status = value;
      }
    }

    public string HeroId
    {
      get
      {
        return _heroId;
      }
      set
      {
        __isset.heroId = true;
        this._heroId = value;
      }
    }

    public string UniqueId
    {
      get
      {
        return _uniqueId;
      }
      set
      {
        __isset.uniqueId = true;
        this._uniqueId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool status;
      public bool heroId;
      public bool uniqueId;
    }

    public CreateUserInfoRsp() {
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
              // The cast accepts any integer, including one that matches no named ResponseCode
              // member.
              Status = (ResponseCode)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              HeroId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Fields are matched by ID, so field 3 may arrive before field 2.
              UniqueId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CreateUserInfoRsp");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An enum cannot be null, so only the flag is tested; the value goes out as its underlying
      // int.
      if (__isset.status) {
        field.Name = "status";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Status);
        oprot.WriteFieldEnd();
      }
      // Each string field is checked on its own, so a response with HeroId null but UniqueId set
      // writes fields 1 and 3 only.
      if (HeroId != null && __isset.heroId) {
        field.Name = "heroId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(HeroId);
        oprot.WriteFieldEnd();
      }
      if (UniqueId != null && __isset.uniqueId) {
        field.Name = "uniqueId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UniqueId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CreateUserInfoRsp(");
      __sb.Append("Status: ");
      // The enum prints by member name, or as a number when no member matches; null ids append
      // nothing.
      __sb.Append(Status);
      __sb.Append(",HeroId: ");
      __sb.Append(HeroId);
      __sb.Append(",UniqueId: ");
      __sb.Append(UniqueId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100009;
    }

  }

}
