/*
 * Carries two strings, FriendUserId and BattleConfigId, as Thrift fields 1 and 2. Setters mark
 * __isset flags. Write emits a string only when its flag is set and the value is non-null, and
 * Read decodes through the setters. ToString prints both values, and GetProtocolType returns a
 * fixed number for this class.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CFriendGameInvite : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Both strings stay null until they are assigned or read from a stream.
    /// </summary>
    private string _friendUserId;
    private string _battleConfigId;

    public string FriendUserId
    {
      get
      {
        return _friendUserId;
      }
      set
      {
        __isset.friendUserId = true;
        this._friendUserId = value;
      }
    }

    public string BattleConfigId
    {
      get
      {
        return _battleConfigId;
      }
      set
      {
        __isset.battleConfigId = true;
        this._battleConfigId = value;
      }
    }


    /// <summary>
    /// One flag per string, raised only by the setters. Clearing a flag by hand keeps that string
    /// out of Write.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool friendUserId;
      public bool battleConfigId;
    }

    public S2CFriendGameInvite() {
    }

    /// <summary>
    /// Reads until the stop marker. A field 1 or 2 that arrives with a non-string type is skipped
    /// and leaves the property untouched, and unknown IDs are skipped the same way.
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
              FriendUserId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              BattleConfigId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CFriendGameInvite");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Assigning null sets the flag but still fails the null check, so the field is left out
      // rather than written.
      if (FriendUserId != null && __isset.friendUserId) {
        field.Name = "friendUserId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FriendUserId);
        oprot.WriteFieldEnd();
      }
      if (BattleConfigId != null && __isset.battleConfigId) {
        field.Name = "battleConfigId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BattleConfigId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Appending a null string adds nothing, so an unset value shows as an empty gap after its
    /// label rather than as &lt;null&gt;.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CFriendGameInvite(");
      __sb.Append("FriendUserId: ");
      __sb.Append(FriendUserId);
      __sb.Append(",BattleConfigId: ");
      __sb.Append(BattleConfigId);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100334;
    }

  }

}
