/*
 * Response with one enum field, sent as a 32-bit integer under id 1. Read casts the integer to
 * ResponseCode and Write casts it back. Because an int can't be null, the __isset flag alone
 * decides whether the field is written.
 */
namespace protocol
{

  [System.Serializable]
  public class LoginRsp : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private ResponseCode _loginStatus;

    public ResponseCode LoginStatus
    {
      get
      {
        return _loginStatus;
      }
      set
      {
        __isset.loginStatus = true;
        this._loginStatus = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool loginStatus;
    }

    public LoginRsp() {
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
              // The cast does not check the value, so an incoming 999 becomes a ResponseCode of
              // 999 even if no member has that value.
              LoginStatus = (ResponseCode)iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoginRsp");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Without the flag, a default 0 could not be told from an assigned 0, so a fresh LoginRsp
      // writes no field at all.
      if (__isset.loginStatus) {
        field.Name = "loginStatus";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)LoginStatus);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LoginRsp(");
      __sb.Append("LoginStatus: ");
      // Appending the enum prints its member name, or the bare number for an undefined value.
      __sb.Append(LoginStatus);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100062;
    }

  }

}
