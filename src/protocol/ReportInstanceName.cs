/*
 * Carries a server instance's name, operating system name and Java runtime version as a Thrift
 * struct with three required string fields, numbered 1 to 3. Callers set the properties, or use
 * the three-argument constructor, before Write. Read fills the same properties from the wire and
 * then checks that all three arrived. The field IDs and types in Read and Write must stay matched,
 * because a peer decodes by ID and type rather than by name.
 */
namespace protocol
{
    // struct 用于center服务探测自己的名称
    [System.SerializableAttribute()]
    public partial class ReportInstanceName : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public ReportInstanceName()
        {
        }

        /// <summary>
        /// Goes through the property setters, none of which checks for null, so null values are
        /// stored as given.
        /// </summary>
        public ReportInstanceName(string name, string osName, string javaVersion) : this()
        {
            this.Name = name;
            this.OsName = osName;
            this.JavaVersion = javaVersion;
        }

        /// <summary>
        /// Returns a fixed identifier. Being static and declared with new, it hides the base member
        /// and is not dispatched virtually.
        /// </summary>
        public static new int GetProtocolType()
        {
            return 6022;
        }

        private string _name;

        /// <summary>
        /// 服务器实例名称
        /// </summary>
        /// <value>
        /// 服务器实例名
        /// </value>
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        private string _osName;

        /// <summary>
        /// 服务器所在操作系统名称
        /// </summary>
        /// <value>
        /// 服务器操作系统名称
        /// </value>
        public string OsName
        {
            get
            {
                return _osName;
            }
            set
            {
                _osName = value;
            }
        }

        private string _javaVersion;

        /// <summary>
        /// 服务器所运行的java虚拟机版本号
        /// </summary>
        /// <value>
        /// 虚拟机版本号
        /// </value>
        public string JavaVersion
        {
            get
            {
                return _javaVersion;
            }
            set
            {
                _javaVersion = value;
            }
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
            // These local flags record which required fields were decoded in this call,
            // independent of any earlier property values. A reused object holding stale values
            // still fails if a field is absent.
            bool isset_name = false;
            bool isset_osName = false;
            bool isset_javaVersion = false;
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
                        // A field with the right ID but the wrong wire type is skipped rather than
                        // read, and its flag stays false. The check after the loop then rejects
                        // the message.
                        if (field.Type == Thrift.Protocol.TType.String)
                        {
                            this.Name = iprot.ReadString();
                            isset_name = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    case 2:
                        if (field.Type == Thrift.Protocol.TType.String)
                        {
                            this.OsName = iprot.ReadString();
                            isset_osName = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    case 3:
                        if (field.Type == Thrift.Protocol.TType.String)
                        {
                            this.JavaVersion = iprot.ReadString();
                            isset_javaVersion = true;
                        }
                        else
                        {
                            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        }

                        break;
                    // Unknown field IDs are skipped, so a sender with extra fields can still be
                    // read.
                    default:
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }

                iprot.ReadFieldEnd();
            }

            iprot.ReadStructEnd();
            // The required-field checks run only after ReadStructEnd, so the whole struct is
            // consumed even when the message is then rejected. For example, a message carrying
            // only field 1 passes the name check and throws at the osName check.
            if (!isset_name)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }

            if (!isset_osName)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }

            if (!isset_javaVersion)
            {
                throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
            }
        }

        /// <summary>
        /// Writes all three fields unconditionally, as required fields, without testing the
        /// properties for null. The reading side's presence checks then see each of them.
        /// </summary>
        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReportInstanceName");
            oprot.WriteStructBegin(struc);
            Thrift.Protocol.TField field = new Thrift.Protocol.TField();
            field.Name = "name";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.Name);
            oprot.WriteFieldEnd();
            field.Name = "osName";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 2;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.OsName);
            oprot.WriteFieldEnd();
            field.Name = "javaVersion";
            field.Type = Thrift.Protocol.TType.String;
            field.ID = 3;
            oprot.WriteFieldBegin(field);
            oprot.WriteString(this.JavaVersion);
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Appends the strings as they are; a null property appends nothing, which leaves an empty
        /// value after its label.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder __sb = new System.Text.StringBuilder("ReportInstanceName(");
            __sb.Append("Name: ");
            __sb.Append(this.Name);
            __sb.Append(",OsName: ");
            __sb.Append(this.OsName);
            __sb.Append(",JavaVersion: ");
            __sb.Append(this.JavaVersion);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
