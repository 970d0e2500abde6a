/*
 * Carries a single result code as a Thrift struct. The setter flags the code in __isset, Read
 * fills it from field 1 when that field has I32 type, and Write sends it only when flagged.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CInviteFriend : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private ResponseCode _result;

    public ResponseCode Result
    {
      get
      {
        return _result;
      }
      set
      {
        __isset.result = true;
        this._result = value;
      }
    }


    /// <summary>
    /// With the result flag unset, Write produces a struct holding only the stop marker.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool result;
    }

    public S2CInviteFriend() {
    }

    /// <summary>
    /// Every field other than an I32 field 1 is skipped, so fields this class does not know are
    /// read past without error and Result keeps its previous value.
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // No range check is made, so an integer outside the enum's defined members is stored
              // as it is.
              Result = (ResponseCode)iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CInviteFriend");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.result) {
        field.Name = "result";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Result);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CInviteFriend(");
      __sb.Append("Result: ");
      __sb.Append(Result);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Fixed identifier for this message type.
    /// </summary>
    public static int GetProtocolType() {
      return 100617;
    }

  }

}
