/*
 * Carries three required values as a Thrift struct: an int Cup under field ID 1 and two longs,
 * LastReflushTime under ID 2 and TotalCupReflushTime under ID 3. Read matches incoming fields by
 * ID, keeps a value only when its wire type matches, skips everything else, and rejects the
 * message after the struct ends unless all three arrived. Write always emits the three fields in
 * ID order, then a stop marker. GetProtocolType returns the fixed number that identifies this
 * message type.
 */
using Thrift.Protocol;
using System;

namespace protocol
{
    //刷新奖杯
    [Serializable()]
    public class G2CUpdateCup : TAbstractBase, TBase
    {
        public G2CUpdateCup()
        {
        }

        /// <summary>
        /// Fills all three required fields at once, so an instance built this way passes the
        /// required-field checks in Read when written and read back.
        /// </summary>
        public G2CUpdateCup(int cup, long lastReflushTime, long totalCupReflushTime) : this()
        {
            this.Cup = cup;
            this.LastReflushTime = lastReflushTime;
            this.TotalCupReflushTime = totalCupReflushTime;
        }

        public int Cup
        {
            get;
            set;
        }

        public long LastReflushTime
        {
            get;
            set;
        }

        public long TotalCupReflushTime
        {
            get;
            set;
        }

        public void Read(TProtocol iprot)
        {
            // There is one flag per required field, kept as locals, so requiredness is judged only
            // within this single Read call.
            bool isset_cup = false;
            bool isset_lastReflushTime = false;
            bool isset_totalCupReflushTime = false;
            TField field;
            iprot.ReadStructBegin();
            // Runs until the protocol reports a Stop field, which Write places after the last
            // field. Order on the wire does not matter, because each value is matched by its ID
            // and not by its position.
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
                        // A field with ID 1 but a type other than I32 is skipped, not read, and
                        // leaves isset_cup false. The message is then rejected below exactly as if
                        // the field were missing.
                        if (field.Type == TType.I32)
                        {
                            this.Cup = iprot.ReadI32();
                            isset_cup = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 2:
                        if (field.Type == TType.I64)
                        {
                            this.LastReflushTime = iprot.ReadI64();
                            isset_lastReflushTime = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 3:
                        if (field.Type == TType.I64)
                        {
                            this.TotalCupReflushTime = iprot.ReadI64();
                            isset_totalCupReflushTime = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    // Unknown IDs are skipped, so a sender that adds fields can still be read.
                    // Skip consumes the whole value, which keeps the stream aligned for the next
                    // ReadFieldBegin.
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Checked in ID order only after ReadStructEnd, so the struct is fully consumed even
            // when this throws. For example, a message with only fields 1 and 3 fails at the field
            // 2 check.
            if (!isset_cup)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_lastReflushTime)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_totalCupReflushTime)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        public void Write(TProtocol oprot)
        {
            // The IDs and types written here must match what Read expects. If field 2 were written
            // under another ID, a reader would skip it and then reject the message.
            TStruct struc = new TStruct("G2CUpdateCup");
            oprot.WriteStructBegin(struc);
            // One TField is reused for all three fields and overwritten before each
            // WriteFieldBegin.
            TField field = new TField();
            field.Name = "cup";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.Cup);
            oprot.WriteFieldEnd();
            field.Name = "lastReflushTime";
            field.Type = TType.I64;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI64(this.LastReflushTime);
            oprot.WriteFieldEnd();
            field.Name = "totalCupReflushTime";
            field.Type = TType.I64;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI64(this.TotalCupReflushTime);
            oprot.WriteFieldEnd();
            // This stop field is what ends the loop in Read; without it, a reader would take the
            // following bytes as another field header.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            // Produces, for example, "G2CUpdateCup(Cup: 5,LastReflushTime:
            // 100,TotalCupReflushTime: 200)".
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("G2CUpdateCup(");
            __sb.Append("Cup: ");
            __sb.Append(this.Cup);
            __sb.Append(",LastReflushTime: ");
            __sb.Append(this.LastReflushTime);
            __sb.Append(",TotalCupReflushTime: ");
            __sb.Append(this.TotalCupReflushTime);
            __sb.Append(")");
            return __sb.ToString();
        }

        /// <summary>
        /// A fixed constant; each message class shown returns a different one.
        /// </summary>
        public static int GetProtocolType()
        {
            return 34603;
        }
    }

}
