/*
 * Holds one optional string, FriendId, and moves it to and from a Thrift protocol as field ID 1.
 * The setter raises __isset.friendId and Read assigns through it, so decoded values are flagged.
 * Write emits the field only when the flag is raised and the value is non-null, and always
 * finishes with a Stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SSendClover : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _friendId;

    public string FriendId
    {
      get
      {
        return _friendId;
      }
      set
      {
        // Assigning null still raises the flag; the null test in Write keeps that null out of the
        // output.
        __isset.friendId = true;
        this._friendId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool friendId;
    }

    public C2SSendClover() {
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
        // A String under ID 1 fills FriendId; any other ID, or ID 1 with a different wire type, is
        // skipped and leaves the property and flag as they were.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              FriendId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SSendClover");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An instance with no FriendId, or a null one, writes only the struct header and the Stop
      // marker.
      if (FriendId != null && __isset.friendId) {
        field.Name = "friendId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FriendId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SSendClover(");
      __sb.Append("FriendId: ");
      // A null FriendId appends nothing, so an empty instance prints as C2SSendClover(FriendId: ).
      __sb.Append(FriendId);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static and never written by Write.
    /// </summary>
    public static int GetProtocolType() {
      return 100051;
    }

  }

}
