/*
 * Holds a string-keyed dictionary of FightStatusDescribe records and moves it to and from a Thrift
 * protocol stream as its only field, ID 1. Read decodes each entry as a string key followed by a
 * nested struct that reads itself. Write mirrors that order so the two stay compatible.
 */
#pragma warning disable 0219
namespace config {

  [System.Serializable()]
  public class FightStatusDescribeMap : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
    private System.Collections.Generic.Dictionary<string, config.FightStatusDescribe> _configMap;

    [System.Serializable()]
    public struct Isset {
      public bool configMap;
    }
    public Isset __isset;

    public FightStatusDescribeMap() {
    }

    public System.Collections.Generic.Dictionary<string, config.FightStatusDescribe> ConfigMap {
      get {
        return _configMap;
      }
      set {
        // Assigning through the setter flags the map. A null map stays flagged, but Write's null
        // check skips it.
        __isset.configMap = true;
        this._configMap = value;
      }
    }

    public void Read(Thrift.Protocol.TProtocol iprot) {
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
              // A new dictionary replaces any previous one, and entries are stored by indexer, so
              // a repeated key overwrites. A header of Count 2 with keys "x", "x" leaves one entry
              // holding the second value.
              ConfigMap = new System.Collections.Generic.Dictionary<string, config.FightStatusDescribe>();
              Thrift.Protocol.TMap _map6980 = iprot.ReadMapBegin();
              for( int _i6981 = 0; _i6981 < _map6980.Count; ++_i6981)
              {
                string _key6982;
                config.FightStatusDescribe _val6983;
                _key6982 = iprot.ReadString();
                _val6983 = new config.FightStatusDescribe();
                _val6983.Read(iprot);
                ConfigMap[_key6982] = _val6983;
              }
              iprot.ReadMapEnd();
            } else { 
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightStatusDescribeMap");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ConfigMap != null && __isset.configMap) {
        field.Name = "configMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.String, Thrift.Protocol.TType.Struct, ConfigMap.Count));
          // Keys are enumerated in the dictionary's own order, which Dictionary does not guarantee
          // to match insertion order. Each value must be non-null, since Write is called on it.
          foreach (string _iter6984 in ConfigMap.Keys)
          {
            oprot.WriteString(_iter6984);
            ConfigMap[_iter6984].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightStatusDescribeMap(");
      __sb.Append("ConfigMap: ");
      __sb.Append(ConfigMap);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
