/*
 * Carries three fields: FriendId as a string under ID 1, Diamond as a 32-bit integer under ID 2,
 * and Message as a string under ID 3. Each setter raises its own __isset flag, and Read accepts
 * the fields in any order and assigns them through those setters. Write emits them in ID order;
 * the two strings need both a raised flag and a non-null value, while Diamond depends on its flag
 * alone.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SSendGift : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _friendId;
    /// <summary>
    /// Reads as 0 until assigned; an explicit 0 is written, whereas an unassigned Diamond is left
    /// out and a reader keeps its flag lowered.
    /// </summary>
    private int _diamond;
    private string _message;

    public string FriendId
    {
      get
      {
        return _friendId;
      }
      set
      {
        __isset.friendId = true;
        this._friendId = value;
      }
    }

    public int Diamond
    {
      get
      {
        return _diamond;
      }
      set
      {
        // As in every setter here, the flag is raised first and no member of this class lowers it
        // again.
        __isset.diamond = true;
        this._diamond = value;
      }
    }

    public string Message
    {
      get
      {
        return _message;
      }
      set
      {
        __isset.message = true;
        this._message = value;
      }
    }


    /// <summary>
    /// A public struct field, so individual flags can be lowered directly to drop a value from the
    /// next Write without clearing the value.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool friendId;
      public bool diamond;
      public bool message;
    }

    public C2SSendGift() {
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
        // Cases are keyed by ID and then checked by wire type, so for example an I32 arriving
        // under ID 1 is skipped rather than read as a string.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              FriendId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Diamond = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              Message = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SSendGift");
      oprot.WriteStructBegin(struc);
      // One descriptor is reused; each block overwrites its name, type and ID before calling
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (FriendId != null && __isset.friendId) {
        field.Name = "friendId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FriendId);
        oprot.WriteFieldEnd();
      }
      // No null test for the integer field: the flag alone decides, so Diamond set to 0 still
      // produces field 2.
      if (__isset.diamond) {
        field.Name = "diamond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Diamond);
        oprot.WriteFieldEnd();
      }
      // Example: FriendId set to f1, Diamond unset and Message set to null produce only field 1,
      // then the Stop marker.
      if (Message != null && __isset.message) {
        field.Name = "message";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Message);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SSendGift(");
      __sb.Append("FriendId: ");
      // All three values print regardless of flags, so the example above prints as
      // C2SSendGift(FriendId: f1,Diamond: 0,Message: ).
      __sb.Append(FriendId);
      __sb.Append(",Diamond: ");
      __sb.Append(Diamond);
      __sb.Append(",Message: ");
      __sb.Append(Message);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static and not part of the encoded struct.
    /// </summary>
    public static int GetProtocolType() {
      return 100904;
    }

  }

}
