/*
 * Carries one user ID string as a Thrift struct with a single required field, ID 1. Read walks
 * fields until the stop marker, skips IDs it does not know, and throws INVALID_DATA if the string
 * never arrived. Write emits the string and then the stop marker.
 */
namespace protocol
{
  /// <summary>
  /// S -> C 收到S2CDeleteFriends，对方A已解除好友关系，通知另一个人B
/// </summary>
[System.Serializable]
  public class S2CDeleteFriendNotice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public S2CDeleteFriendNotice()
    {
    }

    public S2CDeleteFriendNotice(string deleteUserId) : this()
    {
      this.DeleteUserId = deleteUserId;
    }

    /// <summary>
    /// Returns a constant type number that is kept separate from the serialized fields, because
    /// Write does not include it.
    /// </summary>
    public static int GetProtocolType()
    {
      return 55807;
    }
    public string DeleteUserId { get; set;}

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // The flag, not the property, records presence. A string left over from an earlier Read on
      // the same instance does not satisfy the check.
      bool isset_deleteUserId = false;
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
            // A field with ID 1 but another type is skipped, so the flag stays false and Read ends
            // with INVALID_DATA.
            if (field.Type == Thrift.Protocol.TType.String) {
              DeleteUserId = iprot.ReadString();
              isset_deleteUserId = true;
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
      if (!isset_deleteUserId)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CDeleteFriendNotice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "deleteUserId";
      field.Type = Thrift.Protocol.TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(DeleteUserId);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CDeleteFriendNotice(");
      __sb.Append("DeleteUserId: ");
      // The raw string is appended as is; StringBuilder.Append adds nothing for a null string, so
      // an unset ID shows as empty text.
      __sb.Append(this.DeleteUserId);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
