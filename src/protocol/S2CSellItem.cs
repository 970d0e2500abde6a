/*
 * Carries a single gold amount as an optional Thrift I32 field with ID 1, with Read and Write
 * mirroring each other. Because an int is never null, only the __isset.gold flag that the setter
 * raises decides whether Write sends the value.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CSellItem : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _gold;

    public int Gold
    {
      get
      {
        return _gold;
      }
      set
      {
        // The flag is what tells an explicit zero from "absent". For example, a new instance
        // writes only the stop marker, but after Gold = 0 it writes field 1 with value 0.
        __isset.gold = true;
        this._gold = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool gold;
    }

    public S2CSellItem() {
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
              // The value is taken as read, with no range check, and any int including a negative
              // one is accepted.
              Gold = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CSellItem");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.gold) {
        field.Name = "gold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Gold);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CSellItem(");
      __sb.Append("Gold: ");
      // If gold was never set, this prints 0, the same as an explicit zero; only __isset tells the
      // two apart.
      __sb.Append(Gold);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100342;
    }

  }

}
