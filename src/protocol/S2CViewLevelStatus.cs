/*
 * Holds a map from integer keys to BuildLevel values and carries it as a Thrift map in field 1.
 * Key and value both travel as 32-bit integers, with the value as the enum's underlying number.
 * Read rebuilds the dictionary from the wire and throws unless field 1 arrived as a map. Write
 * sends the current dictionary, which must not be null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
    /// <summary>
    ///视野等级状态
    /// </summary>
    [Serializable]
    public class S2CViewLevelStatus : TAbstractBase, TBase
    {
        public S2CViewLevelStatus()
        {
        }

        /// <summary>
        /// Keeps the dictionary by reference, so later changes to it show up in what Write sends.
        /// </summary>
        public S2CViewLevelStatus(Dictionary<int, BuildLevel> viewsLevel) : this()
        {
            this.ViewsLevel = viewsLevel;
        }

        public static int GetProtocolType()
        {
            return 43103;
        }

        public Dictionary<int, BuildLevel> ViewsLevel { get; set; }

        public void Read(TProtocol iprot)
        {
            bool isset_viewsLevel = false;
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
                    case 1:
                        if (field.Type == TType.Map)
                        {
                            {
                                // A repeated field 1 replaces the whole dictionary instead of
                                // merging into it.
                                ViewsLevel = new Dictionary<int, BuildLevel>();
                                // Only the entry count from the header is used, and every key and
                                // value is read as I32.
                                TMap _map49 = iprot.ReadMapBegin();
                                for (int _i50 = 0; _i50 < _map49.Count; ++_i50)
                                {
                                    int _key51;
                                    BuildLevel _val52;
                                    _key51 = iprot.ReadI32();
                                    // Any integer is accepted as a BuildLevel, whether or not it
                                    // is a defined member.
                                    _val52 = (BuildLevel)iprot.ReadI32();
                                    // Unlike Add, the indexer lets a duplicate key in the stream
                                    // overwrite the earlier entry. For example, keys 2 and 2 with
                                    // values 1 and 3 leave one entry, 2 → 3.
                                    ViewsLevel[_key51] = _val52;
                                }
                                iprot.ReadMapEnd();
                            }
                            isset_viewsLevel = true;
                        }
                        else
                        {
                            TProtocolUtil.Skip(iprot, field.Type);
                        }
                        break;
                    default:
                        TProtocolUtil.Skip(iprot, field.Type);
                        break;
                }
                iprot.ReadFieldEnd();
            }
            iprot.ReadStructEnd();
            // An empty map still counts as present; only a missing or mistyped field 1 throws.
            if (!isset_viewsLevel)
            {
                throw new TProtocolException(TProtocolException.INVALID_DATA);
            }
        }

        public void Write(TProtocol oprot)
        {
            TStruct struc = new TStruct("S2CViewLevelStatus");
            oprot.WriteStructBegin(struc);
            TField field = new TField();
            field.Name = "viewsLevel";
            field.Type = TType.Map;
            field.ID = 1;
            oprot.WriteFieldBegin(field);
            {
                // Declares both types as I32 and gives the count, so exactly Count key/value pairs
                // must follow. A null ViewsLevel throws NullReferenceException here.
                oprot.WriteMapBegin(new TMap(TType.I32, TType.I32, ViewsLevel.Count));
                // Entries go out in the dictionary's enumeration order, each key followed by its
                // value as an integer.
                foreach (int _iter53 in ViewsLevel.Keys)
                {
                    oprot.WriteI32(_iter53);
                    oprot.WriteI32((int)ViewsLevel[_iter53]);
                }
                oprot.WriteMapEnd();
            }
            oprot.WriteFieldEnd();
            oprot.WriteFieldStop();
            oprot.WriteStructEnd();
        }

        public override string ToString()
        {
            StringBuilder __sb = new StringBuilder("S2CViewLevelStatus(");
            __sb.Append("ViewsLevel: ");
            // StringBuilder.Append(object) gives the dictionary's type name and not its entries.
            __sb.Append(ViewsLevel);
            __sb.Append(")");
            return __sb.ToString();
        }
    }
}
