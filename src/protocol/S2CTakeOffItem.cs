/*
 * Defines a Thrift struct with no fields, so only its type number identifies the message. Read
 * consumes and skips whatever fields the stream holds until the stop marker. Write emits an empty
 * struct.
 */
namespace protocol
{
  /// <summary>
  /// S -> C 脱下道具
/// </summary>
[System.Serializable]
  public class S2CTakeOffItem : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public S2CTakeOffItem()
    {
    }

    public static int GetProtocolType()
    {
      return 96899;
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
          // No field is known to this class, so every field is skipped, which lets Read pass over
          // a body that contains fields.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CTakeOffItem");
      oprot.WriteStructBegin(struc);
      // The stop marker alone forms the body, so the encoded struct is empty.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CTakeOffItem(");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
