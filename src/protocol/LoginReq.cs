/*
 * Login request with six optional string fields, ids 1 to 6. Each property setter also raises the
 * matching flag in __isset, and Read fills fields through those setters. Write emits only the
 * fields that are both flagged and non-null, in id order, so a receiver sees exactly the values
 * that were assigned. Unknown ids, and fields whose wire type is not string, are skipped, which
 * keeps the stream aligned when the sender's layout differs.
 */
namespace protocol
{

  [System.Serializable]
  public class LoginReq : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _name;
    private string _pid;
    private string _action;
    private string _trigger;
    private string _token;
    private string _channel;

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    public string Pid
    {
      get
      {
        return _pid;
      }
      set
      {
        __isset.pid = true;
        this._pid = value;
      }
    }

    public string Action
    {
      get
      {
        return _action;
      }
      set
      {
        __isset.action = true;
        this._action = value;
      }
    }

    public string Trigger
    {
      get
      {
        return _trigger;
      }
      set
      {
        __isset.trigger = true;
        this._trigger = value;
      }
    }

    public string Token
    {
      get
      {
        return _token;
      }
      set
      {
        __isset.token = true;
        this._token = value;
      }
    }

    public string Channel
    {
      get
      {
        return _channel;
      }
      set
      {
        __isset.channel = true;
        this._channel = value;
      }
    }


    /// <summary>
    /// There is one flag per field, and all are false after construction. Because Isset is a
    /// struct, copying it into a local makes a copy, so set flags through this field directly.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool name;
      public bool pid;
      public bool action;
      public bool trigger;
      public bool token;
      public bool channel;
    }

    public LoginReq() {
    }

    /// <summary>
    /// Read does not clear anything first, so on a reused instance any field absent from the stream
    /// keeps its earlier value and flag. Fields may arrive in any order, because the switch matches
    /// each id.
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
            // A field with id 1 but another wire type, say I32, is skipped whole and Name stays
            // unset.
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Pid = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Action = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.String) {
              Trigger = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              Token = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Channel = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Ids outside 1 to 6 are consumed by Skip, so the next ReadFieldBegin starts at a field
          // header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("LoginReq");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Example: after Name = "a" and Pid = null, only field 1 is written, because Pid is flagged
      // but null.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (Pid != null && __isset.pid) {
        field.Name = "pid";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Pid);
        oprot.WriteFieldEnd();
      }
      if (Action != null && __isset.action) {
        field.Name = "action";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Action);
        oprot.WriteFieldEnd();
      }
      if (Trigger != null && __isset.trigger) {
        field.Name = "trigger";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Trigger);
        oprot.WriteFieldEnd();
      }
      if (Token != null && __isset.token) {
        field.Name = "token";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Token);
        oprot.WriteFieldEnd();
      }
      if (Channel != null && __isset.channel) {
        field.Name = "channel";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Channel);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's loop, so it is written even when no field was
      // sent.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("LoginReq(");
      __sb.Append("Name: ");
      // StringBuilder appends nothing for a null string, so an unset field prints as an empty
      // value, as in "LoginReq(Name: ,Pid: ...".
      __sb.Append(Name);
      __sb.Append(",Pid: ");
      __sb.Append(Pid);
      __sb.Append(",Action: ");
      __sb.Append(Action);
      __sb.Append(",Trigger: ");
      __sb.Append(Trigger);
      __sb.Append(",Token: ");
      __sb.Append(Token);
      __sb.Append(",Channel: ");
      __sb.Append(Channel);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// ProtocolFactory uses this number as the key to create this class from an incoming number, so
    /// it must not collide with another class's number.
    /// </summary>
    public static int GetProtocolType() {
      return 100001;
    }

  }

}
