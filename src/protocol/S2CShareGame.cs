/*
 * Serializes a message holding one required mail struct under field ID 1. Read builds a new
 * MailDTO and lets it read its own fields from the stream. Read throws TProtocolException if the
 * field is absent or arrives with another type. Write delegates to Mail.Write between the field
 * markers.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
  [Serializable]
  public class S2CShareGame : TAbstractBase, TBase {

    public S2CShareGame() {
    }

    public S2CShareGame(MailDTO mail) : this() {
      this.Mail = mail;
    }

    public static int GetProtocolType() {
      return 88869;
    }

    public MailDTO Mail { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_mail = false;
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
            if (field.Type == TType.Struct) {
              // A new MailDTO is created on each read, so a repeated field 1 replaces the earlier
              // mail.
              Mail = new MailDTO();
              Mail.Read(iprot);
              isset_mail = true;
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
      if (!isset_mail)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("S2CShareGame");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "mail";
      field.Type = TType.Struct;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Mail is used without a null check, so it must be set before Write is called. ToString, by
      // contrast, prints <null> when no mail is set.
      Mail.Write(oprot);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("S2CShareGame(");
      __sb.Append("Mail: ");
      __sb.Append(Mail== null ? "<null>" : Mail.ToString());
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
