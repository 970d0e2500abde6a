/*
 * Carries two required user id strings as a Thrift struct: InviteUserId under ID 1 and
 * InvitedUserId under ID 2. Read accepts each only with the String wire type and, after the struct
 * ends, throws INVALID_DATA if either is missing. Write emits both in ID order, followed by a stop
 * marker.
 */
using Thrift.Protocol;
using System;

namespace protocol
{
    /**
    * 拒绝邀请通知,服前后端通知协议
    * */
    [Serializable()]
    public class G2GRefuseNotice : TAbstractBase, TBase
    {
        public G2GRefuseNotice()
        {
        }

        /// <summary>
        /// Arguments follow ID order: first InviteUserId (ID 1), then InvitedUserId (ID 2). The two
        /// names differ by only a couple of letters, and swapping the arguments still compiles.
        /// </summary>
        public G2GRefuseNotice(string inviteUserId, string invitedUserId) : this()
        {
            this.InviteUserId = inviteUserId;
            this.InvitedUserId = invitedUserId;
        }

        public string InviteUserId
        {
            get;
            set;
        }

        public string InvitedUserId
        {
            get;
            set;
        }

        public void Read(TProtocol iprot)
        {
            // One local flag per required field, reset on every Read call.
            bool isset_inviteUserId = false;
            bool isset_invitedUserId = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    // Both fields are strings, so the type check cannot catch swapped IDs between
                    // sender and reader. The two ids would simply trade places without any error.
                    case 1:
                        if (field.Type == TType.String)
                        {
                            this.InviteUserId = iprot.ReadString();
                            isset_inviteUserId = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 2:
                        if (field.Type == TType.String)
                        {
                            this.InvitedUserId = iprot.ReadString();
                            isset_invitedUserId = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    default:
                        // Unknown IDs are skipped so extra fields from a sender do not break the
                        // read.
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Checked in ID order, so a message missing both fields fails on the ID 1 check first.
            if (!isset_inviteUserId)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_invitedUserId)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("G2GRefuseNotice");
            oprot.WriteStructBegin(struc);
            // One TField is reused and overwritten before each field is written.
            TField field = new TField();
            field.Name = "inviteUserId";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.InviteUserId);
            oprot.WriteFieldEnd();
            field.Name = "invitedUserId";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.InvitedUserId);
            oprot.WriteFieldEnd();
            // The stop marker ends Read's loop; without it, a reader would take the next bytes as
            // another field.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            // Produces, for example, "G2GRefuseNotice(InviteUserId: u1,InvitedUserId: u2)".
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("G2GRefuseNotice(");
            __sb.Append("InviteUserId: ");
            __sb.Append(this.InviteUserId);
            __sb.Append(",InvitedUserId: ");
            __sb.Append(this.InvitedUserId);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType()
        {
            // A fixed constant that identifies this message type.
            return 51770;
        }
    }
}
