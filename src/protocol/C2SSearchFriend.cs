/*
 * Holds one optional string, UniqueId, and moves it to and from a Thrift protocol as field ID 1.
 * The setter raises __isset.uniqueId, Read assigns through that setter, and Write emits the field
 * only when the flag is raised and the value is non-null. A Stop marker always closes the struct
 * so Read knows where it ends.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SSearchFriend : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _uniqueId;

    public string UniqueId
    {
      get
      {
        return _uniqueId;
      }
      set
      {
        // Assigning null still raises the flag; Write's null test is what keeps a null UniqueId
        // out of the output.
        __isset.uniqueId = true;
        this._uniqueId = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool uniqueId;
    }

    public C2SSearchFriend() {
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
        // Only a String under ID 1 is accepted; any other ID, or ID 1 with another wire type, is
        // skipped without touching UniqueId or its flag.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              UniqueId = iprot.ReadString();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SSearchFriend");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // An instance that was never assigned, or was assigned null, writes no field and produces
      // just the struct header and the Stop marker.
      if (UniqueId != null && __isset.uniqueId) {
        field.Name = "uniqueId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UniqueId);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SSearchFriend(");
      __sb.Append("UniqueId: ");
      // A null UniqueId appends nothing, so an empty instance prints as C2SSearchFriend(UniqueId:
      // ).
      __sb.Append(UniqueId);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Static and not part of the bytes Write produces.
    /// </summary>
    public static int GetProtocolType() {
      return 100049;
    }

  }

}
