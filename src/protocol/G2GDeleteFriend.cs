/*
 * Carries one required string, DeleteUserId, as a Thrift struct under field ID 1. Read accepts the
 * field only when its wire type is String and throws INVALID_DATA if it never arrives. Write
 * always emits it, then the stop marker.
 */
using Thrift.Protocol;
using System;

namespace protocol
{
    /**
    * 删除好友服前后端通知协议
    * */
    [Serializable()]
    public class G2GDeleteFriend : TAbstractBase, TBase
    {
        public G2GDeleteFriend()
        {
        }

        /// <summary>
        /// Sets the only field, which Read requires.
        /// </summary>
        public G2GDeleteFriend(string deleteUserId) : this()
        {
            this.DeleteUserId = deleteUserId;
        }

        public string DeleteUserId
        {
            get;
            set;
        }

        public void Read(TProtocol iprot)
        {
            bool isset_deleteUserId = false;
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
                        // A present field is accepted even when its string is empty. Only an
                        // absent field, or one with the wrong type, fails the check below.
                        if (field.Type == TType.String)
                        {
                            this.DeleteUserId = iprot.ReadString();
                            isset_deleteUserId = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Thrown after the whole struct has been consumed, so the stream position is past this
            // message either way.
            if (!isset_deleteUserId)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("G2GDeleteFriend");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "deleteUserId";
            field.Type = TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Written unconditionally, with no null check here, so DeleteUserId should be assigned
            // before Write is called.
            oprot.WriteString(this.DeleteUserId);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("G2GDeleteFriend(");
            __sb.Append("DeleteUserId: ");
            // When DeleteUserId is null, StringBuilder.Append adds nothing, giving
            // "G2GDeleteFriend(DeleteUserId: )".
            __sb.Append(this.DeleteUserId);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType()
        {
            // A fixed constant that identifies this message type.
            return 41495;
        }
    }
}
