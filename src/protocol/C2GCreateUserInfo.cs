/*
 * Carries two strings, NickName and HeroConfigId, as a Thrift struct with field IDs 2 and 3. Read
 * takes them in any order, skips other IDs and mismatched types, and throws
 * TProtocolException(INVALID_DATA) unless both arrived. Write sends both, then the stop marker.
 * GetProtocolType gives a fixed number for the type.
 */
using System;
using Thrift;
using System.Linq;
using Thrift.Protocol;
using Thrift.Transport;
using System.Text;
using protocol;

namespace protocol
{
    [Serializable]
    public class C2GCreateUserInfo : TAbstractBase, TBase
    {
        public C2GCreateUserInfo()
        {
        }
        
        /// <summary>
        /// Stores both strings as given; neither is checked for null or length here.
        /// </summary>
        public C2GCreateUserInfo(string nickName, string heroConfigId) : 
                this()
        {
            this.NickName = nickName;
            this.HeroConfigId = heroConfigId;
        }
        
        public string NickName { get; set; }
        
        public string HeroConfigId { get; set; }

        public void Read (TProtocol iprot)
        {
            bool isset_nickName = false;
            bool isset_heroConfigId = false;
            TField field;
            iprot.ReadStructBegin();
            while (true)
            {
                field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop) { 
                    break;
                }
                switch (field.ID)
                {
                    // Numbering starts at 2. A field with ID 1 falls through to default and is
                    // skipped, so a sender must use 2 and 3 for these values.
                    case 2:
                        if (field.Type == TType.String) {
                            this.NickName = iprot.ReadString();
                            isset_nickName = true;
                        } else { 
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.String) {
                            this.HeroConfigId = iprot.ReadString();
                            isset_heroConfigId = true;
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
            // An empty string still counts as present; only absence or a wrong wire type leads to
            // the throw. NickName may already be assigned when the HeroConfigId check throws.
            if (!isset_nickName)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_heroConfigId)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }
        
        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("C2GCreateUserInfo");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "nickName";
            field.Type = TType.String;
            // Must stay 2 to match Read's case 2. Writing it as 1 would make Read skip it and then
            // throw for a missing nickname.
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(NickName);
            oprot.WriteFieldEnd();
            field.Name = "heroConfigId";
            field.Type = TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(HeroConfigId);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }
        
        public override string ToString() {
            StringBuilder __sb = new StringBuilder("C2GCreateUserInfo(");
            __sb.Append("NickName: ");
            __sb.Append(NickName);
            __sb.Append(",HeroConfigId: ");
            __sb.Append(HeroConfigId);
            __sb.Append(")");
            return __sb.ToString();
        }

        /// <summary>
        /// Static, so the value 9831 is available without an instance.
        /// </summary>
        public static int GetProtocolType()
        {
            return 9831;
        }
    }

}
