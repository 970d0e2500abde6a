/*
 * Defines an empty Thrift message that answers a center service heartbeat and basic-info report.
 * It has no fields, so Write emits only a struct begin, a field stop and a struct end. Read
 * consumes and discards any fields a sender includes, stopping at the stop marker.
 */
namespace protocol
{
    using System.Text;

    // struct 用于回复center服务心跳和基本信息报告
    [System.SerializableAttribute()]
    public partial class ReportCenterServerBasicInfoRsp : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
    {
        public ReportCenterServerBasicInfoRsp()
        {
        }

        /// <summary>
        /// Hides the base member of the same name. Being static, the call binds to the compile-time
        /// type, so callers must name this class to get this identifier.
        /// </summary>
        public static new int GetProtocolType()
        {
            return 98729;
        }

        public void Read(Thrift.Protocol.TProtocol iprot)
        {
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
                    default:
                        Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }

                iprot.ReadFieldEnd();
            }

            iprot.ReadStructEnd();
        }

        public void Write(Thrift.Protocol.TProtocol oprot)
        {
            Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("ReportCenterServerBasicInfoRsp");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            StringBuilder __sb = new StringBuilder("ReportCenterServerBasicInfoRsp(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
