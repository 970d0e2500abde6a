/*
 * Replies to unlocking a room position with the type of room the player is in: a required RoomType
 * enum sent as a 32-bit integer in field 1. Read accepts the message only when field 1 arrived
 * with the I32 type, and Write sends the value every time.
 */
namespace protocol
{
    // struct 解锁房间位置
    [System.SerializableAttribute()]
    public partial class S2CUnLockPosition : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public S2CUnLockPosition()
        {
        }

        public S2CUnLockPosition(RoomType curRoomType) : this()
        {
            this.CurRoomType = curRoomType;
        }

        /// <summary>
        /// Returns this message's fixed identifier. It is static and hidden with new, so it is not
        /// reached through a base-class reference.
        /// </summary>
        public static new int GetProtocolType()
        {
            return 62111;
        }

        /// <summary>
        /// Holds the zero value of RoomType until assigned.
        /// </summary>
        private RoomType _curRoomType;

        /// <summary>
        /// 玩家所在房间
        /// </summary>
        /// <value>
        /// 用来描述玩家的房间类型
        /// 房间类型
        /// </value>
        public RoomType CurRoomType
        {
            get
            {
                return _curRoomType;
            }
            set
            {
                _curRoomType = value;
            }
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            bool isset_curRoomType = false;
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
                            // The integer is cast without checking that RoomType defines it, so
                            // unknown room types from a peer survive decoding.
                            this.CurRoomType = (RoomType)iprot.ReadI32();
                            isset_curRoomType = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    default:
                        // Other IDs are skipped, so extra fields from a newer peer do not break
                        // decoding.
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }

                iprot.ReadFieldEnd();
            }

            iprot.ReadStructEnd();
            // A missing or wrongly typed field 1 ends in INVALID_DATA after the struct end has
            // been read.
            if (!isset_curRoomType)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CUnLockPosition");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "curRoomType";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Written as the enum's underlying integer, which must match the peer's numbering of
            // room types.
            oprot.WriteI32((int)this.CurRoomType);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CUnLockPosition(");
            __sb.Append("CurRoomType: ");
            __sb.Append(this.CurRoomType);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
