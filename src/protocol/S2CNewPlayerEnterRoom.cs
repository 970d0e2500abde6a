/*
 * Carries one nested PlayerIntroDTO for a message, read from and written to a Thrift protocol
 * stream. Setting NewPlayer marks it present in __isset, and Write emits it only when it is both
 * marked and non-null. Read fills it by creating a fresh PlayerIntroDTO and letting that object
 * parse its own fields from the same protocol.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CNewPlayerEnterRoom : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerIntroDTO _newPlayer;

    public PlayerIntroDTO NewPlayer
    {
      get
      {
        return _newPlayer;
      }
      set
      {
        // The flag is raised even when value is null, so a null assignment still counts as set;
        // Write then leaves the field out because of its separate null check.
        __isset.newPlayer = true;
        this._newPlayer = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool newPlayer;
    }

    public S2CNewPlayerEnterRoom() {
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
              // A new instance is built each time field 1 appears, so a repeated field replaces
              // the earlier one rather than merging into it.
              NewPlayer = new PlayerIntroDTO();
              NewPlayer.Read(iprot);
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CNewPlayerEnterRoom");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (NewPlayer != null && __isset.newPlayer) {
        field.Name = "newPlayer";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        NewPlayer.Write(oprot);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CNewPlayerEnterRoom(");
      __sb.Append("NewPlayer: ");
      __sb.Append(NewPlayer== null ? "<null>" : NewPlayer.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100006;
    }

  }

}
