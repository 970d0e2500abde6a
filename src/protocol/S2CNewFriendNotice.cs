/*
 * Wraps one nested friend-info struct as Thrift field 1. Setting NewFriend flags it. Read builds a
 * new FriendUserInfoDTO and lets it read its own contents, and Write hands the stream to that
 * object's Write only when it is non-null and flagged.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CNewFriendNotice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private FriendUserInfoDTO _newFriend;

    public FriendUserInfoDTO NewFriend
    {
      get
      {
        return _newFriend;
      }
      set
      {
        __isset.newFriend = true;
        this._newFriend = value;
      }
    }


    /// <summary>
    /// The flag starts false, and assigning null through the setter still sets it.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool newFriend;
    }

    public S2CNewFriendNotice() {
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
              // A new object is created for each occurrence, so a repeated field 1 replaces the
              // earlier one. Its Read must consume the nested struct through its own stop marker
              // so that this loop resumes at the next header.
              NewFriend = new FriendUserInfoDTO();
              NewFriend.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CNewFriendNotice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both checks guard the nested call, so a flagged but null NewFriend is omitted.
      if (NewFriend != null && __isset.newFriend) {
        field.Name = "newFriend";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        NewFriend.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CNewFriendNotice(");
      __sb.Append("NewFriend: ");
      // Null prints as <null>. Otherwise the nested object's own text is embedded.
      __sb.Append(NewFriend== null ? "<null>" : NewFriend.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      // Fixed identifier for this message type.
      return 100641;
    }

  }

}
