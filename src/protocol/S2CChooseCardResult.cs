/*
 * Carries one enum value, the first player index, as field ID 1 of a Thrift struct. The setter
 * raises __isset.firstPlayerIndex. Read assigns through that setter when an I32 field 1 arrives,
 * and Write sends the field only while the flag is up. ToString prints the value either way, and
 * GetProtocolType returns a fixed number.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CChooseCardResult : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _firstPlayerIndex;

    public PlayerEnum FirstPlayerIndex
    {
      get
      {
        return _firstPlayerIndex;
      }
      set
      {
        // The flag is what Write checks, so a value assigned here is sent even if it equals the
        // default.
        __isset.firstPlayerIndex = true;
        this._firstPlayerIndex = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool firstPlayerIndex;
    }

    public S2CChooseCardResult() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // A wrong wire type for ID 1 is skipped, leaving both the value and the flag
              // unchanged.
              FirstPlayerIndex = (PlayerEnum)iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CChooseCardResult");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // With the flag down, the struct is written with no fields, and a reader gets
      // FirstPlayerIndex unflagged at its zero value.
      if (__isset.firstPlayerIndex) {
        field.Name = "firstPlayerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)FirstPlayerIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CChooseCardResult(");
      __sb.Append("FirstPlayerIndex: ");
      __sb.Append(FirstPlayerIndex);
      // An unset field prints as the enum's zero value, so this text cannot show whether the field
      // was received.
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100325;
    }

  }

}
