/*
 * Carries a single ResponseCode as a required 32-bit integer field in a Thrift struct. Read
 * accepts the value only under field ID 1 with type I32, skips everything else, and throws after
 * the struct ends if it never appeared. Write emits this one field unconditionally, followed by
 * the stop marker.
 */
namespace protocol
{
  /// <summary>
  /// S -> C 领取四叶草奖励
/// </summary>
[System.Serializable]
  public class S2CGetClover : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    public S2CGetClover()
    {
    }

    public S2CGetClover(ResponseCode resultCode) : this()
    {
      this.ResultCode = resultCode;
    }

    /// <summary>
    /// Returns a constant type number; Write does not place it in the serialized body.
    /// </summary>
    public static int GetProtocolType()
    {
      return 69645;
    }
    public ResponseCode ResultCode { get; set;}

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_resultCode = false;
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
              // The cast to ResponseCode does no range check, so a number with no named enum
              // member is kept as a plain value.
              ResultCode = (ResponseCode)iprot.ReadI32();
              isset_resultCode = true;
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
      if (!isset_resultCode)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CGetClover");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "resultCode";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Casting back to int puts the enum's underlying number on the wire, matching the cast in
      // Read.
      oprot.WriteI32((int)ResultCode);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CGetClover(");
      __sb.Append("ResultCode: ");
      __sb.Append(this.ResultCode);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
