/*
 * Five Thrift data structs used for configuration: a click count with a list of reward entries, a
 * translation id/description pair, a string-keyed map of those translations, a currency type with
 * an amount, and a three-integer event timing record. Every struct follows the same pattern. Each
 * property setter also raises a matching flag in __isset. Read walks the incoming fields until a
 * Stop marker and fills only those whose ID and wire type match. Write emits only flagged fields,
 * and for references only non-null ones, before its own Stop marker. Nested structs and map values
 * delegate to their own Read and Write, so calls recurse down the tree.
 */
using Thrift.Protocol;

namespace config {
  #region END
  /// <summary>
  /// Field IDs: 1 clickCount (i32), 2 timesSubList (a list of RewardContentSubConfig structs).
  /// </summary>
  [global::System.Serializable]
  public class TimesSubConfig : global::Thrift.Protocol.TAbstractBase, global::Thrift.Protocol.TBase {
    private int _clickCount;
    private global::System.Collections.Generic.List<global::config.RewardContentSubConfig> _timesSubList;

    public int ClickCount {
      get {
        return _clickCount;
      }
      set {
        // Any assignment, including one from Read, marks the field present, so a value of 0 that
        // came over the wire is still written back.
        __isset.clickCount = true;
        this._clickCount = value;
      }
    }

    public global::System.Collections.Generic.List<global::config.RewardContentSubConfig> TimesSubList {
      get {
        return _timesSubList;
      }
      set {
        __isset.timesSubList = true;
        this._timesSubList = value;
      }
    }

    /// <summary>
    /// Presence flags, one per field. A fresh instance has all of them false, so Write on it emits
    /// only the Stop marker.
    /// </summary>
    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool clickCount;
      public bool timesSubList;
    }

    public TimesSubConfig() {
    }

    /// <summary>
    /// Reads one struct from the protocol; the caller must have the protocol positioned at the
    /// start of this struct.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot) {
      TField field;
      iprot.ReadStructBegin();
      // Fields may arrive in any order. The loop ends only at a Stop field, and each field is
      // bracketed by ReadFieldBegin and ReadFieldEnd.
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // A matching ID with the wrong wire type is skipped rather than cast, which leaves the
            // property and its flag untouched.
            if (field.Type == TType.I32) {
              ClickCount = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot,field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.List) {
              {
                // The list is replaced, not appended to, and its element count comes from the list
                // header. An empty list still sets the flag.
                TimesSubList = new global::System.Collections.Generic.List<global::config.RewardContentSubConfig>();
                TList _list37 = iprot.ReadListBegin();
                for( int _i38 = 0; _i38 < _list37.Count; ++_i38)
                {
                  global::config.RewardContentSubConfig _elem39 = new global::config.RewardContentSubConfig();
                  _elem39 = new global::config.RewardContentSubConfig();
                  _elem39.Read(iprot);
                  TimesSubList.Add(_elem39);
                }
                iprot.ReadListEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot,field.Type);
            }
            break;
          // Unknown field IDs are skipped whole, so extra fields in the input don't stop the read.
          default: 
            TProtocolUtil.Skip(iprot,field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes this struct; nested RewardContentSubConfig entries write themselves in list order.
    /// </summary>
    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("TimesSubConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Value-type fields depend only on the flag; the reference fields below also need a non-null
      // value.
      if (__isset.clickCount) {
        field.Name = "clickCount";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ClickCount);
        oprot.WriteFieldEnd();
      }
      if (TimesSubList != null && __isset.timesSubList) {
        field.Name = "timesSubList";
        field.Type = TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header records element type Struct and the current count before each element
          // writes itself.
          oprot.WriteListBegin(new TList(TType.Struct, TimesSubList.Count));
          foreach (global::config.RewardContentSubConfig _iter40 in TimesSubList)
          {
            _iter40.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The Stop marker is what ends the Read loop on the receiving side.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Reads the properties, not the flags, so unset fields show their defaults.
    /// </summary>
    public override string ToString() {
      global::System.Text.StringBuilder __sb = new global::System.Text.StringBuilder("TimesSubConfig(");
      __sb.Append("ClickCount: ");
      __sb.Append(ClickCount);
      __sb.Append(",TimesSubList: ");
      // StringBuilder.Append(object) calls the list's own ToString, which gives the type name
      // rather than the elements; a null list appends nothing.
      __sb.Append(TimesSubList);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Field IDs: 1 id and 2 Description, both strings.
  /// </summary>
  [global::System.Serializable]
  public class TranslateConfig : global::Thrift.Protocol.TAbstractBase, global::Thrift.Protocol.TBase {
    private string _id;
    private string _Description;

    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public string Description {
      get {
        return _Description;
      }
      set {
        __isset.Description = true;
        this._Description = value;
      }
    }

    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool id;
      public bool Description;
    }

    public TranslateConfig() {
    }

    public void Read (global::Thrift.Protocol.TProtocol iprot) {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              Id = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot,field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              Description = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot,field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot,field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("TranslateConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // A string set to null keeps its flag but is still left out of the output.
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (Description != null && __isset.Description) {
        field.Name = "Description";
        field.Type = TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Description);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      global::System.Text.StringBuilder __sb = new global::System.Text.StringBuilder("TranslateConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Description: ");
      __sb.Append(Description);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// A single field, ID 1: a map from string key to TranslateConfig.
  /// </summary>
  [global::System.Serializable]
  public class TranslateConfigMap : global::Thrift.Protocol.TAbstractBase, global::Thrift.Protocol.TBase {
    private global::System.Collections.Generic.Dictionary<string, global::config.TranslateConfig> _configMap;

    public global::System.Collections.Generic.Dictionary<string, global::config.TranslateConfig> ConfigMap {
      get {
        return _configMap;
      }
      set {
        __isset.configMap = true;
        this._configMap = value;
      }
    }

    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool configMap;
    }

    public TranslateConfigMap() {
    }

    /// <summary>
    /// Reads the map field. Each nested TranslateConfig value consumes its own fields up to its own
    /// Stop marker.
    /// </summary>
    public void Read (global::Thrift.Protocol.TProtocol iprot) {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.Map) {
              {
                // A new dictionary replaces any previous one. Each key is read before its value
                // struct, in wire order.
                ConfigMap = new global::System.Collections.Generic.Dictionary<string, global::config.TranslateConfig>();
                TMap _map35 = iprot.ReadMapBegin();
                for( int _i36 = 0; _i36 < _map35.Count; ++_i36)
                {
                  string _key37 = null;
                  global::config.TranslateConfig _val38 = null;
                  _key37 = iprot.ReadString();
                  _val38 = new global::config.TranslateConfig();
                  _val38.Read(iprot);
                  // Indexer assignment means a duplicate key overwrites the earlier entry instead
                  // of throwing, so the last one wins.
                  ConfigMap[_key37] = _val38;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              TProtocolUtil.Skip(iprot,field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot,field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("TranslateConfigMap");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // An empty but non-null dictionary is still written, as a map header with count 0.
      if (ConfigMap != null && __isset.configMap) {
        field.Name = "configMap";
        field.Type = TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The key and value types go into the map header. Then, for each entry in the
          // dictionary's enumeration order, the key string is written followed by its value
          // struct.
          oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, ConfigMap.Count));
          foreach (string _iter39 in ConfigMap.Keys)
          {
            oprot.WriteString(_iter39);
            ConfigMap[_iter39].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      global::System.Text.StringBuilder __sb = new global::System.Text.StringBuilder("TranslateConfigMap(");
      __sb.Append("ConfigMap: ");
      // As with the list above, this prints the dictionary's type name, not its contents.
      __sb.Append(ConfigMap);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Field IDs: 1 type (CurrencyTypeEnum sent as i32) and 2 number (i32).
  /// </summary>
  [global::System.Serializable]
  public class UpgradeValueSubConfig : global::Thrift.Protocol.TAbstractBase, global::Thrift.Protocol.TBase {
    private global::config.CurrencyTypeEnum _type;
    private int _number;

    public global::config.CurrencyTypeEnum Type {
      get {
        return _type;
      }
      set {
        __isset.type = true;
        this._type = value;
      }
    }

    public int Number {
      get {
        return _number;
      }
      set {
        __isset.number = true;
        this._number = value;
      }
    }

    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool type;
      public bool number;
    }

    public UpgradeValueSubConfig() {
    }

    public void Read (global::Thrift.Protocol.TProtocol iprot) {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // The raw i32 is cast straight to the enum with no range check, so an integer with
              // no named member is kept as is.
              Type = (global::config.CurrencyTypeEnum)iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot,field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Number = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot,field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot,field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("UpgradeValueSubConfig");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      if (__isset.type) {
        field.Name = "type";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        // Written back as its underlying integer, mirroring the cast in Read.
        oprot.WriteI32((int)Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.number) {
        field.Name = "number";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Number);
        oprot.WriteFieldEnd();
      }
      // Stop follows the last flagged field; an instance with neither flag set writes just Stop.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      global::System.Text.StringBuilder __sb = new global::System.Text.StringBuilder("UpgradeValueSubConfig(");
      __sb.Append("Type: ");
      // An enum value prints as its member name, or as the number when no member matches.
      __sb.Append(Type);
      __sb.Append(",Number: ");
      __sb.Append(Number);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  /// <summary>
  /// Three i32 fields with IDs 1 startTime, 2 duration and 3 closeTime; the code does not relate
  /// them to each other.
  /// </summary>
  [global::System.Serializable]
  public class eventTimeSubContent : global::Thrift.Protocol.TAbstractBase, global::Thrift.Protocol.TBase {
    private int _startTime;
    private int _duration;
    private int _closeTime;

    public int StartTime {
      get {
        return _startTime;
      }
      set {
        __isset.startTime = true;
        this._startTime = value;
      }
    }

    public int Duration {
      get {
        return _duration;
      }
      set {
        __isset.duration = true;
        this._duration = value;
      }
    }

    public int CloseTime {
      get {
        return _closeTime;
      }
      set {
        __isset.closeTime = true;
        this._closeTime = value;
      }
    }

    public Isset __isset;
    [global::System.Serializable]
    public struct Isset {
      public bool startTime;
      public bool duration;
      public bool closeTime;
    }

    public eventTimeSubContent() {
    }

    public void Read (global::Thrift.Protocol.TProtocol iprot) {
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // Each of the three fields is read on its own. A record missing one leaves that
              // field at 0 with its flag false.
              StartTime = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot,field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              Duration = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot,field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              CloseTime = iprot.ReadI32();
            } else { 
              TProtocolUtil.Skip(iprot,field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot,field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(global::Thrift.Protocol.TProtocol oprot) {
      TStruct struc = new TStruct("eventTimeSubContent");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      // Each field is written only if its flag is set, so unset times are left out rather than
      // sent as 0.
      if (__isset.startTime) {
        field.Name = "startTime";
        field.Type = TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(StartTime);
        oprot.WriteFieldEnd();
      }
      if (__isset.duration) {
        field.Name = "duration";
        field.Type = TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Duration);
        oprot.WriteFieldEnd();
      }
      if (__isset.closeTime) {
        field.Name = "closeTime";
        field.Type = TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CloseTime);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      global::System.Text.StringBuilder __sb = new global::System.Text.StringBuilder("eventTimeSubContent(");
      __sb.Append("StartTime: ");
      // ToString shows 0 for unset fields, so it can't tell an absent field from a zero; only
      // __isset can.
      __sb.Append(StartTime);
      __sb.Append(",Duration: ");
      __sb.Append(Duration);
      __sb.Append(",CloseTime: ");
      __sb.Append(CloseTime);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

  #endregion

}
