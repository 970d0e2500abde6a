/*
 * Notifies that an invited player refused an invitation, carrying the invited player's user ID as
 * one required string in field 1. Read requires that field with the String type and throws
 * INVALID_DATA otherwise. Write sends it every time.
 */
namespace protocol
{
    // struct 被邀请玩家发送拒绝邀请的通知
    [System.SerializableAttribute()]
    public partial class S2CRefuseNotice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public S2CRefuseNotice()
        {
        }

        public S2CRefuseNotice(string invitedUserId) : this()
        {
            this.InvitedUserId = invitedUserId;
        }

        /// <summary>
        /// Static and declared new, so it hides rather than overrides the base member; it returns
        /// this message's fixed identifier.
        /// </summary>
        public static new int GetProtocolType()
        {
            return 6634;
        }

        /// <summary>
        /// Stored as given, with no check for null or empty. An empty ID still passes Read's
        /// presence check, since only the arrival of the field is tested.
        /// </summary>
        private string _invitedUserId;

        /// <summary>
        /// 被邀请人的userId
        /// </summary>
        /// <value>
        /// 被邀请玩家的唯一用户Id
        /// </value>
        public string InvitedUserId
        {
            get
            {
                return _invitedUserId;
            }
            set
            {
                _invitedUserId = value;
            }
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            bool isset_invitedUserId = false;
            Thrift.Protocol.TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == Thrift.Protocol.TType.Stop)
                {
                    break;
                }

                switch (field.ID)
                {
                    case 1:
                        // If field 1 arrives with any other type, it is skipped and the flag stays
                        // false, so the message is rejected after the loop.
                        if (field.Type == Thrift.Protocol.TType.String)
                        {
                            this.InvitedUserId = iprot.ReadString();
                            isset_invitedUserId = true;
                        }
                        else
                        {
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
            // The check runs after ReadStructEnd, so the full struct has been consumed before the
            // exception is thrown.
            if (!isset_invitedUserId)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CRefuseNotice");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "invitedUserId";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The property goes straight to WriteString without a null test, so InvitedUserId
            // should be set before Write.
            oprot.WriteString(this.InvitedUserId);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CRefuseNotice(");
            __sb.Append("InvitedUserId: ");
            __sb.Append(this.InvitedUserId);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
