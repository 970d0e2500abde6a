/*
 * Returns the outcome of a request to enter a friend room as one required EnterFriendGameEnum
 * value, carried as a 32-bit integer in field 1. Write sends the state unconditionally. Read
 * restores it and throws INVALID_DATA when field 1 never arrived with the I32 type.
 */
namespace protocol
{
    // struct 回复进入好友房的结果
    [System.SerializableAttribute()]
    public partial class S2CEnterFriendGame : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public S2CEnterFriendGame()
        {
        }

        public S2CEnterFriendGame(EnterFriendGameEnum state) : this()
        {
            this.State = state;
        }

        /// <summary>
        /// Hides the base class member of the same name. Static members are not dispatched
        /// virtually, so callers get this value only by naming this class.
        /// </summary>
        public static new int GetProtocolType()
        {
            return 38910;
        }

        /// <summary>
        /// Holds the enum's zero value until assigned. Write does not distinguish an unset state
        /// from one explicitly set to that value.
        /// </summary>
        private EnterFriendGameEnum _state;

        /// <summary>
        /// 回复结果状态
        /// </summary>
        /// <value>
        /// 成功 1进入私有房间
        /// 包房时间已到 ROOM_TIME_OUT
        /// 创建房间卡已经不可用 CARD_UNAVAIABLE
        /// 发送者账户的房卡消费类型无法确定
        /// 多客户端登录
        /// 房卡不足无法创建
        /// </value>
        public EnterFriendGameEnum State
        {
            get
            {
                return _state;
            }
            set
            {
                _state = value;
            }
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            bool isset_state = false;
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
                        // If field 1 arrives with any other wire type it is skipped, isset_state
                        // stays false, and the later check throws.
                        if (field.Type == Thrift.Protocol.TType.I32)
                        {
                            // The cast accepts any integer, so a sender using an enum value this
                            // side does not define produces a State with no named member.
                            this.State = (EnterFriendGameEnum)iprot.ReadI32();
                            isset_state = true;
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
            if (!isset_state)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CEnterFriendGame");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "state";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Sent as the enum's underlying integer, so both ends must agree on each member's
            // number.
            oprot.WriteI32((int)this.State);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CEnterFriendGame(");
            __sb.Append("State: ");
            __sb.Append(this.State);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
