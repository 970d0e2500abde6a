/*
 * Carries a user's id, nickname, cup count, hero configuration string and VIP flag, and reads or
 * writes them as a Thrift struct with field IDs 1 to 5. Setters record each assignment in __isset.
 * Write uses those flags, plus a null check for the three strings, to choose which fields to emit,
 * in ascending ID order. Read accepts fields in any order, keyed by ID, and discards unknown IDs
 * or mismatched types.
 */
namespace protocol
{

  [System.Serializable]
  public class UserInfoDTO : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _userId;
    private string _nickName;
    private int _cup;
    private string _userHeroConfig;
    private bool _isVip;

    public string UserId
    {
      get
      {
        return _userId;
      }
      set
      {
        // Setting UserId to null still raises the flag, but Write skips a null string, so the
        // field is simply absent.
        __isset.userId = true;
        this._userId = value;
      }
    }

    public string NickName
    {
      get
      {
        return _nickName;
      }
      set
      {
        __isset.nickName = true;
        this._nickName = value;
      }
    }

    public int Cup
    {
      get
      {
        return _cup;
      }
      set
      {
        __isset.cup = true;
        this._cup = value;
      }
    }

    public string UserHeroConfig
    {
      get
      {
        return _userHeroConfig;
      }
      set
      {
        __isset.userHeroConfig = true;
        this._userHeroConfig = value;
      }
    }

    public bool IsVip
    {
      get
      {
        return _isVip;
      }
      set
      {
        __isset.isVip = true;
        this._isVip = value;
      }
    }


    /// <summary>
    /// One bool per property. Read raises a flag only when it actually stores a value for that ID.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool userId;
      public bool nickName;
      public bool cup;
      public bool userHeroConfig;
      public bool isVip;
    }

    public UserInfoDTO() {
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
              UserId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              NickName = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            // Cup must arrive as a 32-bit int. A value sent with another type, for example I64, is
            // skipped and Cup stays unchanged.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Cup = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              UserHeroConfig = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              IsVip = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs other than 1 to 5 are skipped whole, so input carrying extra fields is still
          // readable.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every field, skipped ones included, to close the header opened by
        // ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UserInfoDTO");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (UserId != null && __isset.userId) {
        field.Name = "userId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserId);
        oprot.WriteFieldEnd();
      }
      if (NickName != null && __isset.nickName) {
        field.Name = "nickName";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NickName);
        oprot.WriteFieldEnd();
      }
      // Cup and IsVip depend only on their flags, so Cup = 0 or IsVip = false is still written
      // once assigned.
      if (__isset.cup) {
        field.Name = "cup";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cup);
        oprot.WriteFieldEnd();
      }
      if (UserHeroConfig != null && __isset.userHeroConfig) {
        field.Name = "userHeroConfig";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UserHeroConfig);
        oprot.WriteFieldEnd();
      }
      if (__isset.isVip) {
        field.Name = "isVip";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(IsVip);
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends Read's loop; it is written even when no field was emitted.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// A null string appends nothing, leaving an empty gap after its label. An unset Cup or IsVip
    /// shows its default, 0 or False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UserInfoDTO(");
      __sb.Append("UserId: ");
      __sb.Append(UserId);
      __sb.Append(",NickName: ");
      __sb.Append(NickName);
      __sb.Append(",Cup: ");
      __sb.Append(Cup);
      __sb.Append(",UserHeroConfig: ");
      __sb.Append(UserHeroConfig);
      __sb.Append(",IsVip: ");
      __sb.Append(IsVip);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
