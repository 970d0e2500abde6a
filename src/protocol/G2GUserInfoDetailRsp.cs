/*
 * Carries two required fields as a Thrift struct: a nested UserInfoDetail under ID 1 and the
 * RequireUserId string under ID 2. Read creates a new UserInfoDetail and has it read from the same
 * protocol, then checks that both fields arrived. Write wraps UserInfo.Write between the field
 * begin and end markers for ID 1. ToString guards only the nested object against null.
 */
using Thrift.Protocol;
using System;

namespace protocol
{
    [Serializable()]
    public class G2GUserInfoDetailRsp : TAbstractBase, TBase
    {
        public G2GUserInfoDetailRsp()
        {
        }

        /// <summary>
        /// Sets both required fields. The parameterless constructor leaves UserInfo null, and Write
        /// cannot run until it is assigned.
        /// </summary>
        public G2GUserInfoDetailRsp(UserInfoDetail userInfo, string requireUserId) : this()
        {
            this.UserInfo = userInfo;
            this.RequireUserId = requireUserId;
        }

        public UserInfoDetail UserInfo
        {
            get;
            set;
        }

        public string RequireUserId
        {
            get;
            set;
        }

        public void Read(TProtocol iprot)
        {
            bool isset_userInfo = false;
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
                        // The nested field is recognised by the Struct wire type; a field 1 of any
                        // other type is skipped and then rejected below.
                        if (field.Type == TType.Struct)
                        {
                            // A fresh instance replaces any earlier UserInfo object rather than
                            // reading into it.
                            this.UserInfo = new UserInfoDetail();
                            this.UserInfo.Read(iprot);
                            isset_userInfo = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 2:
                        if (field.Type == TType.String)
                        {
                            this.RequireUserId = iprot.ReadString();
                            isset_requireUserId = true;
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
            // Checked in ID order after the struct ends, so a message missing both fields fails on
            // UserInfo first.
            if (!isset_userInfo)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_requireUserId)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("G2GUserInfoDetailRsp");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "userInfo";
            field.Type = TType.Struct;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // UserInfo is dereferenced here with no null check, so a null UserInfo throws a
            // NullReferenceException during Write.
            this.UserInfo.Write(oprot);
            oprot.WriteFieldEnd();
            field.Name = "requireUserId";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.RequireUserId);
            oprot.WriteFieldEnd();
            // Ends the field list; Read's loop stops only on this marker.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("G2GUserInfoDetailRsp(");
            __sb.Append("UserInfo: ");
            // Unlike the string field, a null UserInfo is shown as "<null>", because calling
            // ToString on it would throw.
            __sb.Append(this.UserInfo== null ? "<null>" : this.UserInfo.ToString());
            __sb.Append(",RequireUserId: ");
            __sb.Append(this.RequireUserId);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType()
        {
            // A fixed constant that identifies this message type.
            return 50467;
        }
    }
}
