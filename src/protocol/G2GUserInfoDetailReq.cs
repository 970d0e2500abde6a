/*
 * Carries one required string, RequireUserId, as a Thrift struct under field ID 1. Read accepts it
 * only with the String wire type and throws INVALID_DATA if it is absent. Write always emits it,
 * then the stop marker.
 */
using Thrift.Protocol;
using System;

namespace protocol
{
    /**
    * 请求用户详细信息
    * */
    [Serializable()]
    public class G2GUserInfoDetailReq : TAbstractBase, TBase
    {
        public G2GUserInfoDetailReq()
        {
        }

        /// <summary>
        /// Sets the only field, which Read requires.
        /// </summary>
        public G2GUserInfoDetailReq(string requireUserId) : this()
        {
            this.RequireUserId = requireUserId;
        }

        public string RequireUserId
        {
            get;
            set;
        }

        public void Read(TProtocol iprot)
        {
            bool isset_requireUserId = false;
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
                    case 1:
                        // An empty string still counts as present. Only a missing field or a wrong
                        // wire type fails the check below.
                        if (field.Type == TType.String)
                        {
                            this.RequireUserId = iprot.ReadString();
                            isset_requireUserId = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    // Unknown IDs are skipped, so a sender with extra fields can still be read.
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Thrown after ReadStructEnd, so the whole struct has been consumed even when the
            // message is rejected.
            if (!isset_requireUserId)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("G2GUserInfoDetailReq");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "requireUserId";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Written with no null check here, so RequireUserId should be assigned before Write is
            // called.
            oprot.WriteString(this.RequireUserId);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("G2GUserInfoDetailReq(");
            __sb.Append("RequireUserId: ");
            // When RequireUserId is null, StringBuilder.Append adds nothing to the output.
            __sb.Append(this.RequireUserId);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType()
        {
            // A fixed constant that identifies this message type.
            return 51060;
        }
    }

}
