/*
 * Serializes a one-field message holding a long count, sent as a Thrift i64 under ID 1. Read
 * throws if that field is absent or arrives only with another type. Write always sends the field,
 * so a default instance sends 0.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
  [Serializable]
  public class S2CFlushDrawTime : TAbstractBase, TBase {

    public S2CFlushDrawTime() {
    }

    public S2CFlushDrawTime(long leftSecond) : this() {
      this.LeftSecond = leftSecond;
    }

    public static int GetProtocolType() {
      return 65269;
    }

    public long LeftSecond { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_leftSecond = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            // Only I64 is accepted here. A sender that writes the value as i32 has it skipped, and
            // the read then fails at the required-field check.
            if (field.Type == TType.I64) {
              LeftSecond = iprot.ReadI64();
              isset_leftSecond = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      if (!isset_leftSecond)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("S2CFlushDrawTime");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "leftSecond";
      field.Type = TType.I64;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(LeftSecond);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("S2CFlushDrawTime(");
      __sb.Append("LeftSecond: ");
      __sb.Append(LeftSecond);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
