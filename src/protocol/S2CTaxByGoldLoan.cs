/*
 * Describes a discount applied to a player: the player's index, a discount factor, the gold spent,
 * and an optional ID of the consumed room card. Fields 1, 2 and 4 are required I32 values that
 * Read must find. Field 3, the card ID, is optional and tracked in the public __isset struct,
 * which the CardID setter turns on. Write sends the card ID only when that flag is set and the
 * value is not null, so a reader may legitimately see no field 3.
 */
namespace protocol
{
    // struct
    [System.SerializableAttribute()]
    public partial class S2CTaxByGoldLoan : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public S2CTaxByGoldLoan()
        {
        }

        /// <summary>
        /// Sets only the required fields. CardID stays null with its __isset flag false until
        /// assigned, so Write omits it.
        /// </summary>
        public S2CTaxByGoldLoan(PlayerEnum playerIndex, int tax, int costGold) : this()
        {
            this.PlayerIndex = playerIndex;
            this.Tax = tax;
            this.CostGold = costGold;
        }

        /// <summary>
        /// Hides the base member through new. Being static, it returns this message's fixed
        /// identifier only when called on this class.
        /// </summary>
        public static new int GetProtocolType()
        {
            return 10562;
        }

        /// <summary>
        /// PlayerEnum is carried on the wire as its underlying 32-bit integer.
        /// </summary>
        private PlayerEnum _playerIndex;

        /// <summary>
        /// 使用房卡打折的玩家的ID
        /// </summary>
        /// <value>
        /// 使用房卡的玩家的ID
        /// </value>
        public PlayerEnum PlayerIndex
        {
            get
            {
                return _playerIndex;
            }
            set
            {
                _playerIndex = value;
            }
        }

        /// <summary>
        /// Kept as a plain integer that nothing here scales or bounds; its meaning as a factor is
        /// left to the code that uses it.
        /// </summary>
        private int _tax;

        /// <summary>
        /// 打折系数
        /// </summary>
        /// <value>
        /// 打折系数
        /// </value>
        public int Tax
        {
            get
            {
                return _tax;
            }
            set
            {
                _tax = value;
            }
        }

        /// <summary>
        /// Presence flags for the optional field only; the required fields are tracked by locals
        /// inside Read.
        /// </summary>
        public Isset __isset;
        [System.SerializableAttribute()]
        public struct Isset
        {
            public bool cardID;
        }

        private string _cardID;

        /// <summary>
        /// 被消费房卡对应ID
        /// </summary>
        /// <value>
        /// 被消费房卡对应ID
        /// </value>
        public string CardID
        {
            get
            {
                return _cardID;
            }
            set
            {
                // Any assignment marks the field as set, including null. Write still skips a null
                // CardID because it tests both conditions.
                __isset.cardID = true;
                _cardID = value;
            }
        }

        private int _costGold;

        /// <summary>
        /// 消费的金币数
        /// </summary>
        /// <value>
        /// 消费的金币数
        /// </value>
        public int CostGold
        {
            get
            {
                return _costGold;
            }
            set
            {
                _costGold = value;
            }
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            // No local flag is kept for cardID, so a message without field 3 is accepted.
            bool isset_playerIndex = false;
            bool isset_tax = false;
            bool isset_costGold = false;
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
                            this.PlayerIndex = (PlayerEnum)iprot.ReadI32();
                            isset_playerIndex = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    case 2:
                        if (field.Type == Thrift.Protocol.TType.I32)
                        {
                            this.Tax = iprot.ReadI32();
                            isset_tax = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    case 3:
                        if (field.Type == Thrift.Protocol.TType.String)
                        {
                            // Assigning through the property sets __isset.cardID, so a decoded
                            // card ID is written again if this object is re-sent.
                            this.CardID = iprot.ReadString();
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    case 4:
                        if (field.Type == Thrift.Protocol.TType.I32)
                        {
                            this.CostGold = iprot.ReadI32();
                            isset_costGold = true;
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
            // Checks run in field order. With fields 1 and 4 present but field 2 missing, the
            // exception comes from the tax check.
            if (!isset_playerIndex)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }

            if (!isset_tax)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }

            if (!isset_costGold)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CTaxByGoldLoan");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "playerIndex";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32((int)this.PlayerIndex);
            oprot.WriteFieldEnd();
            field.Name = "tax";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.Tax);
            oprot.WriteFieldEnd();
            // Field 3 is written only when CardID was assigned and is not null. Setting it back to
            // null therefore omits it, even though the flag stays true.
            if (this.CardID != null && __isset.cardID)
            {
                field.Name = "cardID";
                field.Type = Thrift.Protocol.TType.String;
                field.ID = 3;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(this.CardID);
                oprot.WriteFieldEnd();
            }

            // Field 4 follows the optional block, so field IDs go out in ascending order whether
            // or not field 3 appears.
            field.Name = "costGold";
            field.Type = Thrift.Protocol.TType.I32;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.CostGold);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CTaxByGoldLoan(");
            __sb.Append("PlayerIndex: ");
            __sb.Append(this.PlayerIndex);
            __sb.Append(",Tax: ");
            __sb.Append(this.Tax);
            __sb.Append(",CardID: ");
            // A null CardID appends nothing, so an absent card shows as an empty value after its
            // label.
            __sb.Append(this.CardID);
            __sb.Append(",CostGold: ");
            __sb.Append(this.CostGold);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
