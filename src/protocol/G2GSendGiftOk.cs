/*
 * Carries one required int, Diamond, as a Thrift struct under field ID 1. Read accepts it only
 * with the I32 wire type and throws INVALID_DATA if it never arrives. Write always emits it, then
 * the stop marker.
 */
using Thrift.Protocol;
using System;

namespace protocol
{
    /**
    * 投食成功通知。
    * */
    [Serializable()]
    public class G2GSendGiftOk : TAbstractBase, TBase
    {
        public G2GSendGiftOk()
        {
        }

        /// <summary>
        /// Sets the only field, which Read requires.
        /// </summary>
        public G2GSendGiftOk(int diamond) : this()
        {
            this.Diamond = diamond;
        }

        public int Diamond
        {
            get;
            set;
        }

        public void Read(TProtocol iprot)
        {
            bool isset_diamond = false;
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
                    // A field with ID 1 but another wire type is skipped, and the message is then
                    // rejected as if Diamond were missing.
                    case 1:
                        if (field.Type == TType.I32)
                        {
                            this.Diamond = iprot.ReadI32();
                            isset_diamond = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    // Unknown IDs are skipped, and the stream stays aligned for the next field.
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // Thrown after the whole struct has been consumed, including for an empty struct.
            if (!isset_diamond)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("G2GSendGiftOk");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "diamond";
            field.Type = TType.I32;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            // Diamond is always written, so a 0 on the wire cannot be told apart from an
            // unassigned value.
            oprot.WriteI32(this.Diamond);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("G2GSendGiftOk(");
            __sb.Append("Diamond: ");
            // Produces, for example, "G2GSendGiftOk(Diamond: 10)".
            __sb.Append(this.Diamond);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType()
        {
            // A fixed constant that identifies this message type.
            return 99120;
        }
    }
}
