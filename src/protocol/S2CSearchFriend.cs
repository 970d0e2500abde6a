/*
 * Carries a friend-search result as one optional nested user record and converts it to and from a
 * Thrift struct. Setting UserInfo raises __isset.userInfo. Write emits field 1 only when that flag
 * is set and the value is non-null. Read builds a new UserInfoDTO and lets it decode its own
 * fields from the same stream.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CSearchFriend : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private UserInfoDTO _userInfo;

    public UserInfoDTO UserInfo
    {
      get
      {
        return _userInfo;
      }
      set
      {
        __isset.userInfo = true;
        this._userInfo = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool userInfo;
    }

    public S2CSearchFriend() {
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The new object is assigned before its Read runs, so the flag is already set even
              // if decoding the nested struct then fails partway.
              UserInfo = new UserInfoDTO();
              // The nested Read consumes everything up to its own stop marker, leaving the stream
              // at this struct's next field header.
              UserInfo.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CSearchFriend");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both tests are needed: the flag alone would call Write on null, and a non-null value alone
      // would ignore an explicit "not set".
      if (UserInfo != null && __isset.userInfo) {
        field.Name = "userInfo";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        UserInfo.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CSearchFriend(");
      __sb.Append("UserInfo: ");
      // A missing user prints as "<null>"; otherwise the nested struct's own ToString is used.
      __sb.Append(UserInfo== null ? "<null>" : UserInfo.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100637;
    }

  }

}
