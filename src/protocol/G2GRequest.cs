/*
 * Wraps a payload for passing from one Game server to another, as a Thrift struct. To,
 * InternalProtocolType and the byte array Content are required, while From is optional. Read
 * assigns From through its property so that __isset.from records its arrival, and throws
 * INVALID_DATA after the struct if any of the three required fields is missing. Write emits From
 * only when it is non-null and marked set, then always writes the other three fields and the stop
 * marker.
 */
using Thrift.Protocol;
using System;

namespace protocol
{
    /**
    * Game服发给Game服的通用包，可以转发内部协议。
    * from: 发送方的UserId，可选。
    * */
    [Serializable()]
    public class G2GRequest : TAbstractBase, TBase
    {
        /// <summary>
        /// Backing field for the optional From. It is kept separate so that the setter can also
        /// mark __isset.from.
        /// </summary>
        private string _from;

        public G2GRequest()
        {
        }

        /// <summary>
        /// Sets only the three required fields. From stays null and unmarked, so Write leaves it
        /// out.
        /// </summary>
        public G2GRequest(string to, int internalProtocolType, byte[] content) : this()
        {
            this.To = to;
            this.InternalProtocolType = internalProtocolType;
            this.Content = content;
        }

        public string From
        {
            get
            {
                return _from;
            }
            set
            {
                // Any assignment marks From as set, even assigning null. Write still skips a null
                // From, because it checks the value as well as the flag.
                __isset.from = true;
                this._from = value;
            }
        }

        public string To
        {
            get;
            set;
        }

        public int InternalProtocolType
        {
            get;
            set;
        }

        public byte[] Content
        {
            get;
            set;
        }

        /// <summary>
        /// Presence flags for optional fields; From is the only one. The struct is public, so a
        /// caller can clear __isset.from to drop From from the next Write without clearing the
        /// value.
        /// </summary>
        public Isset __isset;
        [Serializable]
        public struct Isset
        {
            public bool from;
        }

        public void Read(TProtocol iprot)
        {
            bool isset_to = false;
            bool isset_internalProtocolType = false;
            bool isset_content = false;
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
                    // There is no isset_from local: From is optional, so its absence is never
                    // checked after the loop.
                    case 1:
                        if (field.Type == TType.String)
                        {
                            // Assigning through the property rather than _from is what records the
                            // field as received.
                            this.From = iprot.ReadString();
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 2:
                        if (field.Type == TType.String)
                        {
                            this.To = iprot.ReadString();
                            isset_to = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 3:
                        if (field.Type == TType.I32)
                        {
                            this.InternalProtocolType = iprot.ReadI32();
                            isset_internalProtocolType = true;
                            break;
                        }
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                    case 4:
                        // Thrift carries binary data with the String wire type, so Content is
                        // matched on TType.String but read with ReadBinary.
                        if (field.Type == TType.String)
                        {
                            this.Content = iprot.ReadBinary();
                            isset_content = true;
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
            // Only the three required fields are checked here, in ID order.
            if (!isset_to)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_internalProtocolType)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
            if (!isset_content)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("G2GRequest");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            // Both conditions are needed. A set flag alone would try to write a null value, and a
            // non-null value whose flag is cleared is left out.
            if ((this.From != null) && __isset.from)
            {
                field.Name = "from";
                field.Type = TType.String;
                field.ID = 1;
                oprot.WriteFieldBegin(field);
                oprot.WriteString(this.From);
                oprot.WriteFieldEnd();
            }
            field.Name = "to";
            field.Type = TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.To);
            oprot.WriteFieldEnd();
            field.Name = "internalProtocolType";
            field.Type = TType.I32;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteI32(this.InternalProtocolType);
            oprot.WriteFieldEnd();
            // Content is written as binary under the String wire type, matching how Read decodes
            // field 4.
            field.Name = "content";
            field.Type = TType.String;
            field.ID = 4;
            oprot.WriteFieldBegin(field);
            oprot.WriteBinary(this.Content);
            oprot.WriteFieldEnd();
            // Ends the field list; Read's loop stops only on this marker.
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("G2GRequest(");
            __sb.Append("From: ");
            __sb.Append(this.From);
            __sb.Append(",To: ");
            __sb.Append(this.To);
            __sb.Append(",InternalProtocolType: ");
            __sb.Append(this.InternalProtocolType);
            __sb.Append(",Content: ");
            __sb.Append(this.Content);
            __sb.Append(")");
            return __sb.ToString();
        }

        public static int GetProtocolType()
        {
            // A fixed constant that identifies this wrapper message type itself. It is separate
            // from InternalProtocolType, which travels as a field.
            return 84829;
        }
    }
}
