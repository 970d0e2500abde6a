/*
 * Answers a player's request to create a room with a single required ResponseCode status, sent as
 * a 32-bit integer in field 1. Read decodes the integer, casts it to the enum, and fails with
 * INVALID_DATA if the field is missing. Write always sends it.
 */
namespace protocol
{
    // struct 响应玩家请求创建房间
    [System.SerializableAttribute()]
    public partial class S2CCreateRoom : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public S2CCreateRoom()
        {
        }

        public S2CCreateRoom(ResponseCode status) : this()
        {
            this.Status = status;
        }

        /// <summary>
        /// Static and marked new, so it hides the base member; it returns this message type's fixed
        /// identifier.
        /// </summary>
        public static new int GetProtocolType()
        {
            return 51351;
        }

        /// <summary>
        /// Holds the enum's zero value until set. Write sends whatever value is here, so a status
        /// that was never assigned is still transmitted.
        /// </summary>
        private ResponseCode _status;

        /// <summary>
        /// 创建房间的结果
        /// </summary>
        /// <value>
        /// 表示创建房间请求的结果
        /// ALREADY_CARD_ROOM 玩家已经是card房状态
        /// UNKOWN_ROOM_TYPE 不知道的房间类型
        /// SUCCESS 成功
        /// </value>
        public ResponseCode Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            bool isset_status = false;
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
                            // The cast does no range check, so an integer with no matching
                            // ResponseCode member is stored as is. Code that switches on Status
                            // should handle unknown values.
                            this.Status = (ResponseCode)iprot.ReadI32();
                            isset_status = true;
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
            // Presence is checked only after the stop marker and ReadStructEnd, and the decoded
            // value itself is not validated.
            if (!isset_status)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CCreateRoom");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "status";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // The enum is written as its underlying integer, so renumbering ResponseCode members
            // changes what peers receive.
            oprot.WriteI32((int)this.Status);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CCreateRoom(");
            __sb.Append("Status: ");
            __sb.Append(this.Status);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
