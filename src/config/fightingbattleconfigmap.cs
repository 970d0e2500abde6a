/*
 * Holds a string-keyed dictionary of FightingBattleConfig records and moves it to and from a
 * Thrift protocol stream as field 1, a map of string keys to struct values. Read builds the
 * dictionary entry by entry, letting each value decode itself. Write emits the entry count, then
 * each key followed by its value's own Write.
 */
#pragma warning disable 0219
namespace config {

  [System.Serializable()]
  public class FightingBattleConfigMap : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
    private System.Collections.Generic.Dictionary<string, config.FightingBattleConfig> _configMap;

    [System.Serializable()]
    public struct Isset {
      public bool configMap;
    }
    public Isset __isset;

    public FightingBattleConfigMap() {
    }

    /// <summary>
    /// Assigning through the setter flags the map for writing. A null map is still flagged, but
    /// Write's null check skips it.
    /// </summary>
    public System.Collections.Generic.Dictionary<string, config.FightingBattleConfig> ConfigMap {
      get {
        return _configMap;
      }
      set {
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
              // a repeated key overwrites. A header of Count 3 with keys "a", "b", "a" leaves two
              // entries, with the second "a" value kept.
              ConfigMap = new System.Collections.Generic.Dictionary<string, config.FightingBattleConfig>();
              Thrift.Protocol.TMap _map7002 = iprot.ReadMapBegin();
              for( int _i7003 = 0; _i7003 < _map7002.Count; ++_i7003)
              {
                string _key7004;
                config.FightingBattleConfig _val7005;
                _key7004 = iprot.ReadString();
                _val7005 = new config.FightingBattleConfig();
                _val7005.Read(iprot);
                ConfigMap[_key7004] = _val7005;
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightingBattleConfigMap");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (ConfigMap != null && __isset.configMap) {
        field.Name = "configMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The count written is the dictionary's current size. Every value must be non-null,
          // since Write is called on each one.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.String, Thrift.Protocol.TType.Struct, ConfigMap.Count));
          foreach (string _iter7006 in ConfigMap.Keys)
          {
            oprot.WriteString(_iter7006);
            ConfigMap[_iter7006].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightingBattleConfigMap(");
      __sb.Append("ConfigMap: ");
      __sb.Append(ConfigMap);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
