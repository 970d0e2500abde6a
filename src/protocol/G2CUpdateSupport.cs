/*
 * Carries one required int, AddSupport, as a Thrift struct under field ID 2. Read rejects any
 * message that lacks it, and Write emits it followed by a stop marker. No field uses ID 1, so Read
 * treats an ID 1 field like any other unknown field and skips it.
 */
using Thrift.Protocol;
using System;

namespace protocol
{
    //刷新助威值
    [Serializable()]
    public class G2CUpdateSupport : TAbstractBase, TBase
    {
        public G2CUpdateSupport()
        {
        }

        /// <summary>
        /// Sets the only field, which Read requires.
        /// </summary>
        public G2CUpdateSupport(int addSupport) : this()
        {
            this.AddSupport = addSupport;
        }

        public int AddSupport
        {
            get;
            set;
        }

        public void Read(TProtocol iprot)
        {
            bool isset_addSupport = false;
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
                    // The ID here is 2, not 1, and Read and Write must agree on it. If they did
                    // not, Read would skip the value and then throw.
                    case 2:
                        if (field.Type == TType.I32)
                        {
                            this.AddSupport = iprot.ReadI32();
                            isset_addSupport = true;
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
            // Thrown when no ID 2 field of type I32 was present. This includes an empty struct
            // that holds only the stop marker.
            if (!isset_addSupport)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("G2CUpdateSupport");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "addSupport";
            field.Type = TType.I32;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.AddSupport);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("G2CUpdateSupport(");
            __sb.Append("AddSupport: ");
            __sb.Append(this.AddSupport);
            __sb.Append(")");
            return __sb.ToString();
        }

        /// <summary>
        /// A fixed constant that identifies this message type.
        /// </summary>
        public static int GetProtocolType()
        {
            return 78886;
        }
    }
}
