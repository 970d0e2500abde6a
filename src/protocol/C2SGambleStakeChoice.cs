/*
 * Carries one integer, StakeIndex, as Thrift field 1. The setter raises __isset.stakeIndex, Read
 * assigns through it when an I32 field 1 arrives, and Write sends it only when that flag is set.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SGambleStakeChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Defaults to 0, which can only be told apart from a sent 0 through __isset.stakeIndex.
    /// </summary>
    private int _stakeIndex;

    public int StakeIndex
    {
      get
      {
        return _stakeIndex;
      }
      set
      {
        __isset.stakeIndex = true;
        this._stakeIndex = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool stakeIndex;
    }

    public C2SGambleStakeChoice() {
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
              // Any 32-bit value, negatives included, is stored unchanged.
              StakeIndex = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SGambleStakeChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Only the flag decides: setting StakeIndex to 0 still sends field 1 with value 0, while
      // never setting it sends nothing.
      if (__isset.stakeIndex) {
        field.Name = "stakeIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StakeIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SGambleStakeChoice(");
      __sb.Append("StakeIndex: ");
      // Prints 0 for an unset field, so the text alone does not show whether the index was given.
      __sb.Append(StakeIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100043;
    }

  }

}
