/*
 * Holds a string-keyed dictionary of BaseHeroConfig records and serializes it through a Thrift
 * protocol as a struct with a single map field, ID 1. On Read each key is read as a string and a
 * new BaseHeroConfig reads its value from the same stream; on Write each key is followed by that
 * record's own Write. The field goes out only when the dictionary is non-null and flagged as set.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace config
{

  [System.Serializable]
  public class BaseHeroConfigMap : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private Dictionary<string, BaseHeroConfig> _configMap;

    public Dictionary<string, BaseHeroConfig> ConfigMap
    {
      get
      {
        return _configMap;
      }
      set
      {
        // The flag goes on for any assignment, null included; Write still skips a null dictionary.
        __isset.configMap = true;
        this._configMap = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool configMap;
    }

    public BaseHeroConfigMap() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // A fresh dictionary replaces whatever was there, so a repeated field 1 keeps only
                // its last occurrence.
                ConfigMap = new Dictionary<string, BaseHeroConfig>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  string _key3;
                  BaseHeroConfig _val4;
                  _key3 = iprot.ReadString();
                  _val4 = new BaseHeroConfig();
                  _val4.Read(iprot);
                  // Assigning by indexer means a duplicate key overwrites the earlier record
                  // rather than raising an exception.
                  ConfigMap[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              // A field 1 that is not a map on the wire is skipped, leaving the current dictionary
              // and flag unchanged.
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
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BaseHeroConfigMap");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ConfigMap != null && __isset.configMap) {
        field.Name = "configMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares string keys, struct values and the entry count, which Read uses as
          // its loop bound.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.String, Thrift.Protocol.TType.Struct, ConfigMap.Count));
          foreach (string _iter5 in ConfigMap.Keys)
          {
            oprot.WriteString(_iter5);
            ConfigMap[_iter5].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The stop marker terminates Read's field loop and must come before WriteStructEnd.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BaseHeroConfigMap(");
      __sb.Append("ConfigMap: ");
      // Entries print through KeyValuePair's formatting as [key, value], comma-separated inside
      // braces.
      __sb.Append(ConfigMap == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(ConfigMap, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
