/*
 * Carries a nickname and a hero configuration id, both strings, through a Thrift protocol. Each
 * setter marks its own flag in __isset. Write sends field 1 and field 2 separately, each only when
 * it is non-null and marked, so one can be sent without the other. Read matches fields by ID and
 * skips any field that has the wrong type or an unknown ID. GetProtocolType returns a fixed
 * integer that differs from those of the other message classes here.
 */
namespace protocol
{

  [System.Serializable]
  public class CreateUserInfoReq : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _nickName;
    private string _heroConfigId;

    public string NickName
    {
      get
      {
        return _nickName;
      }
      set
      {
        // Marking happens even for null; Write still omits a null value because of its null test.
        __isset.nickName = true;
        this._nickName = value;
      }
    }

    public string HeroConfigId
    {
      get
      {
        return _heroConfigId;
      }
      set
      {
        __isset.heroConfigId = true;
        this._heroConfigId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool nickName;
      public bool heroConfigId;
    }

    public CreateUserInfoReq() {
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
              // Fields are matched by ID, so the reader accepts nickName and heroConfigId in
              // either order.
              NickName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              HeroConfigId = iprot.ReadString();
            } else { 
              // A mismatched type for field 2 is skipped and leaves HeroConfigId unchanged while
              // NickName may still be read.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("CreateUserInfoReq");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (NickName != null && __isset.nickName) {
        field.Name = "nickName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NickName);
        oprot.WriteFieldEnd();
      }
      // Evaluated independently of field 1; with only HeroConfigId assigned, the output holds just
      // field 2 and the stop marker.
      if (HeroConfigId != null && __isset.heroConfigId) {
        field.Name = "heroConfigId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(HeroConfigId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("CreateUserInfoReq(");
      __sb.Append("NickName: ");
      // Null strings append nothing, so an empty request prints "CreateUserInfoReq(NickName:
      // ,HeroConfigId: )".
      __sb.Append(NickName);
      __sb.Append(",HeroConfigId: ");
      __sb.Append(HeroConfigId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100058;
    }

  }

}
