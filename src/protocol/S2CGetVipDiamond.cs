/*
 * Carries the number of diamonds granted by a VIP privilege as one required 32-bit integer in
 * field 1. Read fails with INVALID_DATA unless that field arrives with the I32 type, and Write
 * always sends it.
 */
namespace protocol
{
    // struct
    [System.SerializableAttribute()]
    public partial class S2CGetVipDiamond : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public S2CGetVipDiamond()
        {
        }

        public S2CGetVipDiamond(int diamond) : this()
        {
            this.Diamond = diamond;
        }

        /// <summary>
        /// Returns this message's fixed identifier; the new modifier hides the inherited static
        /// member of the same name.
        /// </summary>
        public static new int GetProtocolType()
        {
            return 63033;
        }

        /// <summary>
        /// A plain int with no range check. Zero is both the default and a valid value, and
        /// negative values pass through Read and Write unchanged.
        /// </summary>
        private int _diamond;

        /// <summary>
        /// 记录vip特权送的钻石数
        /// </summary>
        /// <value>
        /// 特权中获得的钻石数量
        /// </value>
        public int Diamond
        {
            get
            {
                return _diamond;
            }
            set
            {
                _diamond = value;
            }
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            // Presence is decided by this flag, not by the value of Diamond. A message sending
            // diamond = 0 is accepted, while one omitting the field is rejected.
            bool isset_diamond = false;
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
                        if (field.Type == Thrift.Protocol.TType.I32)
                        {
                            this.Diamond = iprot.ReadI32();
                            isset_diamond = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    default:
                        // Fields with unknown IDs are consumed and ignored, keeping the stream
                        // aligned on the next field header.
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }

                iprot.ReadFieldEnd();
            }

            iprot.ReadStructEnd();
            if (!isset_diamond)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CGetVipDiamond");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "diamond";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Written on every call because the field is required; there is no way to omit it.
            oprot.WriteI32(this.Diamond);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CGetVipDiamond(");
            __sb.Append("Diamond: ");
            __sb.Append(this.Diamond);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
