#pragma warning disable 0219
namespace config {

  [System.Serializable()]
  public class FightingBattleConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase {
    /// <summary>
    /// Backing fields. Only the property getters read them, and only the property setters assign
    /// them, so every write keeps the matching __isset flag in step.
    /// </summary>
    private string _id;
    private config.ModelType _modelType;
    private string _battleType;
    private System.Collections.Generic.List<string> _mapList;
    private System.Collections.Generic.List<int> _effectCost;
    private int _ChanceCardCost;
    private int _ChanceCardResetCost;
    private string _titlePic;
    private config.TicketTypeEnum _enter;
    private int _order;
    private System.Collections.Generic.List<config.AISubContent> _robotAI;
    private System.Collections.Generic.List<string> _robotData;
    private int _fixReward;
    private int _loseReward;
    private string _rewardDescription;

    /// <summary>
    /// One flag per field, all false on a new instance because a struct's bools default to false. A
    /// setter sets its flag to true, and nothing in this class sets one back to false. Assigning
    /// null to a reference property therefore still leaves it flagged, and Write skips it only
    /// because of its own null check.
    /// </summary>
    [System.Serializable()]
    public struct Isset {
      public bool id;
      public bool modelType;
      public bool battleType;
      public bool mapList;
      public bool effectCost;
      public bool ChanceCardCost;
      public bool ChanceCardResetCost;
      public bool titlePic;
      public bool enter;
      public bool order;
      public bool robotAI;
      public bool robotData;
      public bool fixReward;
      public bool loseReward;
      public bool rewardDescription;
    }
    /// <summary>
    /// Public field, so callers can also clear a flag directly to keep a value out of Write's
    /// output.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Leaves every field at its default (null, zero, or enum value 0) with no flags set, so a
    /// Write on a fresh instance emits only the stop marker.
    /// </summary>
    public FightingBattleConfig() {
    }

    /// <summary>
    /// Each property follows the same pattern: the getter returns the backing field, and the setter
    /// stores the value and marks the field present. This happens even when the new value equals
    /// the old one or the default.
    /// </summary>
    public string Id {
      get {
        return _id;
      }
      set {
        __isset.id = true;
        this._id = value;
      }
    }

    public config.ModelType ModelType {
      get {
        return _modelType;
      }
      set {
        __isset.modelType = true;
        this._modelType = value;
      }
    }

    public string BattleType {
      get {
        return _battleType;
      }
      set {
        __isset.battleType = true;
        this._battleType = value;
      }
    }

    public System.Collections.Generic.List<string> MapList {
      get {
        return _mapList;
      }
      set {
        __isset.mapList = true;
        this._mapList = value;
      }
    }

    public System.Collections.Generic.List<int> EffectCost {
      get {
        return _effectCost;
      }
      set {
        __isset.effectCost = true;
        this._effectCost = value;
      }
    }

    /// <summary>
    /// Presence is tracked by the flag, not the value. Setting this to 0 still causes it to be
    /// written, while leaving it unassigned omits it from the stream.
    /// </summary>
    public int ChanceCardCost {
      get {
        return _ChanceCardCost;
      }
      set {
        __isset.ChanceCardCost = true;
        this._ChanceCardCost = value;
      }
    }

    public int ChanceCardResetCost {
      get {
        return _ChanceCardResetCost;
      }
      set {
        __isset.ChanceCardResetCost = true;
        this._ChanceCardResetCost = value;
      }
    }

    public string TitlePic {
      get {
        return _titlePic;
      }
      set {
        __isset.titlePic = true;
        this._titlePic = value;
      }
    }

    public config.TicketTypeEnum Enter {
      get {
        return _enter;
      }
      set {
        __isset.enter = true;
        this._enter = value;
      }
    }

    public int Order {
      get {
        return _order;
      }
      set {
        __isset.order = true;
        this._order = value;
      }
    }

    public System.Collections.Generic.List<config.AISubContent> RobotAI {
      get {
        return _robotAI;
      }
      set {
        __isset.robotAI = true;
        this._robotAI = value;
      }
    }

    public System.Collections.Generic.List<string> RobotData {
      get {
        return _robotData;
      }
      set {
        __isset.robotData = true;
        this._robotData = value;
      }
    }

    public int FixReward {
      get {
        return _fixReward;
      }
      set {
        __isset.fixReward = true;
        this._fixReward = value;
      }
    }

    public int LoseReward {
      get {
        return _loseReward;
      }
      set {
        __isset.loseReward = true;
        this._loseReward = value;
      }
    }

    public string RewardDescription {
      get {
        return _rewardDescription;
      }
      set {
        __isset.rewardDescription = true;
        this._rewardDescription = value;
      }
    }

    /// <summary>
    /// Fills this instance from the protocol by reading field headers one at a time until the stop
    /// marker, dispatching on field ID. Nothing is reset first, so a field absent from the stream
    /// keeps whatever value and flag the instance already had. A field that appears twice ends with
    /// its last occurrence.
    /// </summary>
    public void Read(Thrift.Protocol.TProtocol iprot) {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop marker closes the struct. Without this break the loop would go on reading
        // headers past the end of this record.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          // A known ID is accepted only with its expected wire type. Any other type is passed to
          // TProtocolUtil.Skip so the stream stays aligned on the next field header.
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The cast accepts any int, so a number with no named ModelType member is stored as
              // is rather than rejected.
              ModelType = (config.ModelType)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.String) {
              BattleType = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              // A fresh list replaces any earlier one, then exactly Count strings are read. With a
              // header of Count 0, the property ends as an empty, flagged list rather than null.
              MapList = new System.Collections.Generic.List<string>();
              Thrift.Protocol.TList _list6986 = iprot.ReadListBegin();
              for( int _i6987 = 0; _i6987 < _list6986.Count; ++_i6987)
              {
                string _elem6988;
                _elem6988 = null;
                _elem6988 = iprot.ReadString();
                MapList.Add(_elem6988);
              }
              iprot.ReadListEnd();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              EffectCost = new System.Collections.Generic.List<int>();
              Thrift.Protocol.TList _list6989 = iprot.ReadListBegin();
              for( int _i6990 = 0; _i6990 < _list6989.Count; ++_i6990)
              {
                int _elem6991;
                _elem6991 = 0;
                _elem6991 = iprot.ReadI32();
                EffectCost.Add(_elem6991);
              }
              iprot.ReadListEnd();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ChanceCardCost = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ChanceCardResetCost = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              TitlePic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Enter = (config.TicketTypeEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Order = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.List) {
              RobotAI = new System.Collections.Generic.List<config.AISubContent>();
              Thrift.Protocol.TList _list6992 = iprot.ReadListBegin();
              for( int _i6993 = 0; _i6993 < _list6992.Count; ++_i6993)
              {
                config.AISubContent _elem6994;
                _elem6994 = new config.AISubContent();
                _elem6994 = new config.AISubContent();
                // Each element is a nested struct that reads its own contents through
                // AISubContent.Read before the next element starts.
                _elem6994.Read(iprot);
                RobotAI.Add(_elem6994);
              }
              iprot.ReadListEnd();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.List) {
              RobotData = new System.Collections.Generic.List<string>();
              Thrift.Protocol.TList _list6995 = iprot.ReadListBegin();
              for( int _i6996 = 0; _i6996 < _list6995.Count; ++_i6996)
              {
                string _elem6997;
                _elem6997 = null;
                _elem6997 = iprot.ReadString();
                RobotData.Add(_elem6997);
              }
              iprot.ReadListEnd();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              FixReward = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LoseReward = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.String) {
              RewardDescription = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs outside 1 to 15 are skipped whole, including any nested lists or structs, so they
          // do not derail decoding of the fields that follow.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every handled or skipped field, keeping each ReadFieldBegin paired with a
        // ReadFieldEnd.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes the struct header, then each present field in ID order, then the stop marker and
    /// struct end. For example, with only Id = "a" and Order = 3 assigned, the output is field 1 as
    /// a string, field 10 as an I32 holding 3, then the stop marker. The other thirteen fields are
    /// absent from the stream.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightingBattleConfig");
      oprot.WriteStructBegin(struc);
      // One TField object is reused. Name, Type and ID are all overwritten before each
      // WriteFieldBegin, so nothing carries over from the previous field.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Reference-typed fields need both the flag and a non-null value. Value-typed ones, such as
      // modelType below, need only the flag.
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (__isset.modelType) {
        field.Name = "modelType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)ModelType);
        oprot.WriteFieldEnd();
      }
      if (BattleType != null && __isset.battleType) {
        field.Name = "battleType";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(BattleType);
        oprot.WriteFieldEnd();
      }
      if (MapList != null && __isset.mapList) {
        field.Name = "mapList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The list header carries the element type and count ahead of the elements, which Read's
          // loop over Count relies on.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, MapList.Count));
          foreach (string _iter6998 in MapList)
          {
            oprot.WriteString(_iter6998);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (EffectCost != null && __isset.effectCost) {
        field.Name = "effectCost";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, EffectCost.Count));
          foreach (int _iter6999 in EffectCost)
          {
            oprot.WriteI32(_iter6999);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.ChanceCardCost) {
        field.Name = "ChanceCardCost";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ChanceCardCost);
        oprot.WriteFieldEnd();
      }
      if (__isset.ChanceCardResetCost) {
        field.Name = "ChanceCardResetCost";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ChanceCardResetCost);
        oprot.WriteFieldEnd();
      }
      if (TitlePic != null && __isset.titlePic) {
        field.Name = "titlePic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TitlePic);
        oprot.WriteFieldEnd();
      }
      if (__isset.enter) {
        field.Name = "enter";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Enter);
        oprot.WriteFieldEnd();
      }
      if (__isset.order) {
        field.Name = "order";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Order);
        oprot.WriteFieldEnd();
      }
      if (RobotAI != null && __isset.robotAI) {
        field.Name = "robotAI";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          // The header declares struct elements, and each element writes itself through its own
          // Write method.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, RobotAI.Count));
          foreach (config.AISubContent _iter7000 in RobotAI)
          {
            _iter7000.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (RobotData != null && __isset.robotData) {
        field.Name = "robotData";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, RobotData.Count));
          foreach (string _iter7001 in RobotData)
          {
            oprot.WriteString(_iter7001);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.fixReward) {
        field.Name = "fixReward";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(FixReward);
        oprot.WriteFieldEnd();
      }
      if (__isset.loseReward) {
        field.Name = "loseReward";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LoseReward);
        oprot.WriteFieldEnd();
      }
      if (RewardDescription != null && __isset.rewardDescription) {
        field.Name = "rewardDescription";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RewardDescription);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the field loop in Read. Without it, a reader would keep
      // consuming whatever follows in the stream.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Builds a one-line dump of every field regardless of its flag, so unassigned fields show
    /// their defaults. Lists are appended through their own ToString, which for List&lt;T&gt;
    /// yields the type name rather than the elements.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightingBattleConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",ModelType: ");
      __sb.Append(ModelType);
      __sb.Append(",BattleType: ");
      __sb.Append(BattleType);
      __sb.Append(",MapList: ");
      __sb.Append(MapList);
      __sb.Append(",EffectCost: ");
      __sb.Append(EffectCost);
      __sb.Append(",ChanceCardCost: ");
      __sb.Append(ChanceCardCost);
      __sb.Append(",ChanceCardResetCost: ");
      __sb.Append(ChanceCardResetCost);
      __sb.Append(",TitlePic: ");
      __sb.Append(TitlePic);
      __sb.Append(",Enter: ");
      __sb.Append(Enter);
      __sb.Append(",Order: ");
      __sb.Append(Order);
      __sb.Append(",RobotAI: ");
      __sb.Append(RobotAI);
      __sb.Append(",RobotData: ");
      __sb.Append(RobotData);
      __sb.Append(",FixReward: ");
      __sb.Append(FixReward);
      __sb.Append(",LoseReward: ");
      __sb.Append(LoseReward);
      __sb.Append(",RewardDescription: ");
      __sb.Append(RewardDescription);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
