/*
 * Holds three boolean completion flags and moves them to and from a Thrift protocol stream. Write
 * always emits all three as fields 1 to 3 and then a stop marker. Read loops over incoming fields
 * until that stop marker, matching each by numeric ID and expected type. It throws if any of the
 * three was not seen. A static method returns a fixed type number that Write does not put on the
 * wire.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
    [Serializable]
    public class C2SNewBeeFinish : TAbstractBase , TBase
    {
        public C2SNewBeeFinish() {
        }

        /// <summary>
        /// Sets all three flags at once, the same state Read produces on success.
        /// </summary>
        public C2SNewBeeFinish(
          bool newBeeFinish,
          bool newBeeUIFinish,
          bool newBeeFightFinish) : this() {
            this.NewBeeFinish = newBeeFinish;
            this.NewBeeUIFinish = newBeeUIFinish;
            this.NewBeeFightFinish = newBeeFightFinish;
        }

        public bool NewBeeFinish { get; set; }

        public bool NewBeeUIFinish { get; set; }

        public bool NewBeeFightFinish { get; set; }

        /// <summary>
        /// The isset locals track presence only for this call, so every read must supply all three
        /// fields again.
        /// </summary>
        public void Read(TProtocol iprot) {
            bool isset_newBeeFinish = false;
            bool isset_newBeeUIFinish = false;
            bool isset_newBeeFightFinish = false;
            TField field;
            iprot.ReadStructBegin();
            while (true) {
                field = iprot.ReadFieldBegin();
                // The stop field written by WriteFieldStop ends the loop, so a stream without one
                // keeps reading.
                if (field.Type == TType.Stop) {
                    break;
                }
                switch (field.ID) {
                    case 1:
                        // A field with ID 1 but a non-bool type is skipped and leaves its flag
                        // unset, which later triggers the INVALID_DATA exception.
                        if (field.Type == TType.Bool) {
                            NewBeeFinish = iprot.ReadBool();
                            isset_newBeeFinish = true;
                        } else {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 2:
                        if (field.Type == TType.Bool) {
                            NewBeeUIFinish = iprot.ReadBool();
                            isset_newBeeUIFinish = true;
                        } else {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    case 3:
                        if (field.Type == TType.Bool) {
                            NewBeeFightFinish = iprot.ReadBool();
                            isset_newBeeFightFinish = true;
                        } else {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    // Unknown IDs are skipped rather than rejected, so a stream carrying extra
                    // fields still parses.
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // The checks run only after the whole struct is consumed. Given fields 1 and 3 only,
            // NewBeeFinish and NewBeeFightFinish are already assigned when the exception for field
            // 2 is thrown.
            if (!isset_newBeeFinish)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_newBeeUIFinish)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            if (!isset_newBeeFightFinish)
                throw new TProtocolException(TProtocolException.INVALID_DATA);
        }

        public void Write(TProtocol oprot) {
            TStruct struc = new TStruct("C2SNewBeeFinish");
            oprot.WriteStructBegin(struc);
            // One TField instance is reused, with Name, Type and ID overwritten before each
            // WriteFieldBegin.
            TField field = new TField();
            field.Name = "newBeeFinish";
            field.Type = TType.Bool;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(NewBeeFinish);
            oprot.WriteFieldEnd();
            field.Name = "newBeeUIFinish";
            field.Type = TType.Bool;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(NewBeeUIFinish);
            oprot.WriteFieldEnd();
            field.Name = "newBeeFightFinish";
            field.Type = TType.Bool;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteBool(NewBeeFightFinish);
            oprot.WriteFieldEnd();
            // Without this stop marker, the loop in Read would not end.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString() {
            StringBuilder __sb = new StringBuilder("C2SNewBeeFinish(");
            __sb.Append("NewBeeFinish: ");
            __sb.Append(NewBeeFinish);
            __sb.Append(",NewBeeUIFinish: ");
            __sb.Append(NewBeeUIFinish);
            __sb.Append(",NewBeeFightFinish: ");
            __sb.Append(NewBeeFightFinish);
            __sb.Append(")");
            return __sb.ToString();
        }
        /// <summary>
        /// Returns the constant 1277 on every call.
        /// </summary>
        public static int GetProtocolType() {
            return 1277;
        }
    }
}
