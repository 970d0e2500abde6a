/*
 * Defines a message with no fields. Read discards whatever fields arrive until the stop marker,
 * and Write emits an empty struct. ToString returns the class name with empty parentheses, and
 * GetProtocolType returns a fixed number.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CChooseCardChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {

    public Isset __isset;
    [System.Serializable]
    public struct Isset {
    }

    public S2CChooseCardChoice() {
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
          default: 
            // Every field a sender includes lands here and is skipped, so extra fields never cause
            // a read error by themselves.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CChooseCardChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Only the stop marker is written, which a reader of this struct takes as the end of an
      // empty field list.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CChooseCardChoice(");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100640;
    }

  }

}
