/*
 * Carries one optional field: an EnterRoomEnum result sent as a 32-bit integer with ID 1. Setting
 * the property marks it in __isset, and Write emits it only when marked. Read casts the received
 * integer back and assigns it through the property, so it is marked again. Other IDs, or field 1
 * with another type, are skipped.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CEnterRoomError : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private EnterRoomEnum _enterRoomResult;

    public EnterRoomEnum EnterRoomResult
    {
      get
      {
        return _enterRoomResult;
      }
      set
      {
        __isset.enterRoomResult = true;
        this._enterRoomResult = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      /// <summary>
      /// Needed because an unset result and a result sent as 0 hold the same default value.
      /// </summary>
      public bool enterRoomResult;
    }

    public S2CEnterRoomError() {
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
              // The cast keeps any integer, including values the enum does not define.
              EnterRoomResult = (EnterRoomEnum)iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CEnterRoomError");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // The value 0 is still written when flagged; only never assigning the property omits the
      // field.
      if (__isset.enterRoomResult) {
        field.Name = "enterRoomResult";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)EnterRoomResult);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CEnterRoomError(");
      __sb.Append("EnterRoomResult: ");
      // Printed regardless of the flag, so a fresh instance shows (EnterRoomEnum)0.
      __sb.Append(EnterRoomResult);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100005;
    }

  }

}
