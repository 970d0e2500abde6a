/*
 * Represents a message with no fields of its own. Write emits only an empty struct with a stop
 * marker. Read consumes and discards any fields until that marker and never throws for missing
 * data, since nothing is required.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
    /// <summary>
    ///推送活动数据
    /// </summary>
    [Serializable]
    public class S2CActivityDataModify : TAbstractBase, TBase
    {
        public S2CActivityDataModify()
        {
        }

        public static int GetProtocolType()
        {
            return 88019;
        }

        /// <summary>
        /// Every field falls to the default case and is skipped, so any payload is accepted and
        /// leaves the object unchanged.
        /// </summary>
        public void Read(TProtocol iprot)
        {
            iprot.ReadStructBegin();
            while (true)
            {
                TField field = iprot.ReadFieldBegin();
                if (field.Type == TType.Stop)
                {
                    break;
                }
                switch (field.ID)
                {
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
        }

        /// <summary>
        /// The output is only struct begin, stop marker and struct end.
        /// </summary>
        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("S2CActivityDataModify");
            oprot.WriteStructBegin(struc);
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        /// <summary>
        /// Always returns the class name followed by empty parentheses.
        /// </summary>
        public override string ToString()
        {
            StringBuilder __sb = new StringBuilder("S2CActivityDataModify(");
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
