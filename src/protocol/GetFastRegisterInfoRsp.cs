/*
 * Carries one string, UserName, across a Thrift protocol, and its static GetProtocolType returns a
 * fixed integer. The setter records the assignment in __isset. Read fills UserName only from a
 * string-typed field 1, and Write sends the field only when it has been assigned a non-null value.
 */
namespace protocol
{

  [System.Serializable]
  public class GetFastRegisterInfoRsp : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _userName;

    public string UserName
    {
      get
      {
        return _userName;
      }
      set
      {
        __isset.userName = true;
        this._userName = value;
      }
    }


    /// <summary>
    /// Public struct field, so a flag can be cleared directly to stop Write from sending UserName
    /// without changing the stored string.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool userName;
    }

    public GetFastRegisterInfoRsp() {
    }

    /// <summary>
    /// Reading does not clear UserName first. If the input lacks field 1, an instance being reused
    /// keeps its earlier name and flag.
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
              UserName = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("GetFastRegisterInfoRsp");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A never-assigned UserName and one assigned null both produce a struct containing only the
      // stop marker.
      if (UserName != null && __isset.userName) {
        field.Name = "userName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserName);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("GetFastRegisterInfoRsp(");
      __sb.Append("UserName: ");
      // A null name appends nothing, so the output ends in "UserName: )".
      __sb.Append(UserName);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static, so the constant is available without constructing a response.
    /// </summary>
    public static int GetProtocolType() {
      return 100060;
    }

  }

}
