/*
 * Carries one item record of thirteen fields and converts it to and from a Thrift protocol stream.
 * The fields are strings, ints, an int cost list and a list of ItemAbilitySubConfig entries.
 * Setters raise a matching flag in __isset, Write sends only flagged fields, and Read assigns
 * through the setters so every field it accepts becomes flagged. Both directions depend on the
 * same field IDs 1 to 13 and wire types; changing one side alone breaks reading of existing data.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace config
{

  [System.Serializable]
  public class BaseItemConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Values live here while presence lives in __isset, since a plain int of 0 cannot mark a field
    /// as missing.
    /// </summary>
    private string _id;
    private string _name;
    private int _type;
    private int _quality;
    private int _sort;
    private string _icon;
    private string _tips;
    private string _tipsBackground;
    private string _itemSound;
    private int _growLevel;
    private int _growUp;
    private List<int> _growCost;
    private List<ItemAbilitySubConfig> _abilityList;

    /// <summary>
    /// Every setter in this class raises its flag on any assignment, null included, and none of
    /// them lowers it again.
    /// </summary>
    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        __isset.id = true;
        this._id = value;
      }
    }

    public string Name
    {
      get
      {
        return _name;
      }
      set
      {
        __isset.name = true;
        this._name = value;
      }
    }

    /// <summary>
    /// Int properties are written whenever flagged, so setting Type to 0 still puts field 3 on the
    /// wire, while leaving it unassigned omits it.
    /// </summary>
    public int Type
    {
      get
      {
        return _type;
      }
      set
      {
        __isset.type = true;
        this._type = value;
      }
    }

    public int Quality
    {
      get
      {
        return _quality;
      }
      set
      {
        __isset.quality = true;
        this._quality = value;
      }
    }

    public int Sort
    {
      get
      {
        return _sort;
      }
      set
      {
        __isset.sort = true;
        this._sort = value;
      }
    }

    public string Icon
    {
      get
      {
        return _icon;
      }
      set
      {
        __isset.icon = true;
        this._icon = value;
      }
    }

    public string Tips
    {
      get
      {
        return _tips;
      }
      set
      {
        __isset.tips = true;
        this._tips = value;
      }
    }

    public string TipsBackground
    {
      get
      {
        return _tipsBackground;
      }
      set
      {
        __isset.tipsBackground = true;
        this._tipsBackground = value;
      }
    }

    public string ItemSound
    {
      get
      {
        return _itemSound;
      }
      set
      {
        __isset.itemSound = true;
        this._itemSound = value;
      }
    }

    public int GrowLevel
    {
      get
      {
        return _growLevel;
      }
      set
      {
        __isset.growLevel = true;
        this._growLevel = value;
      }
    }

    public int GrowUp
    {
      get
      {
        return _growUp;
      }
      set
      {
        __isset.growUp = true;
        this._growUp = value;
      }
    }

    /// <summary>
    /// Held by reference: elements added through the getter are written later without the flag
    /// being touched again.
    /// </summary>
    public List<int> GrowCost
    {
      get
      {
        return _growCost;
      }
      set
      {
        __isset.growCost = true;
        this._growCost = value;
      }
    }

    public List<ItemAbilitySubConfig> AbilityList
    {
      get
      {
        return _abilityList;
      }
      set
      {
        __isset.abilityList = true;
        this._abilityList = value;
      }
    }


    /// <summary>
    /// Directly writable, so a caller can mark a field present or absent independently of its
    /// value; Write obeys whatever these flags say.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool name;
      public bool type;
      public bool quality;
      public bool sort;
      public bool icon;
      public bool tips;
      public bool tipsBackground;
      public bool itemSound;
      public bool growLevel;
      public bool growUp;
      public bool growCost;
      public bool abilityList;
    }

    /// <summary>
    /// All flags start off, so a fresh instance writes no fields, only the stop marker.
    /// </summary>
    public BaseItemConfig() {
    }

    /// <summary>
    /// Consumes field headers until the stop marker and dispatches on ID. Fields the input lacks
    /// keep their current values and flags, since nothing is cleared before the loop.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // An expected ID with the wrong wire type, or an ID not listed, is skipped whole via
        // TProtocolUtil.Skip so the stream stays aligned.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Going through the property flags the field, so a record read and written again
              // reproduces the fields it was given.
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              Name = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Type = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Quality = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Sort = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              Icon = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              Tips = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              TipsBackground = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              ItemSound = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GrowLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GrowUp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Replaces any earlier list; the header count drives the loop, so count 3 reads
                // exactly three I32 values and count 0 leaves an empty but flagged list.
                GrowCost = new List<int>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  int _elem3;
                  _elem3 = iprot.ReadI32();
                  GrowCost.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each ItemAbilitySubConfig reads its own nested struct, ending exactly where the
                // next element begins.
                AbilityList = new List<ItemAbilitySubConfig>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  ItemAbilitySubConfig _elem6;
                  _elem6 = new ItemAbilitySubConfig();
                  _elem6.Read(iprot);
                  AbilityList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Closing each field before the next header is what keeps the protocol in step across all
        // cases, including skipped ones.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits flagged fields in ID order; strings and lists additionally need a non-null value, so a
    /// flagged null is dropped.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BaseItemConfig");
      oprot.WriteStructBegin(struc);
      // A single header value is reused; each block assigns name, type and ID before
      // WriteFieldBegin, so no value leaks between fields.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      // Only the flag guards int fields, since they cannot be null.
      if (__isset.type) {
        field.Name = "type";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Type);
        oprot.WriteFieldEnd();
      }
      if (__isset.quality) {
        field.Name = "quality";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Quality);
        oprot.WriteFieldEnd();
      }
      if (__isset.sort) {
        field.Name = "sort";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Sort);
        oprot.WriteFieldEnd();
      }
      if (Icon != null && __isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Icon);
        oprot.WriteFieldEnd();
      }
      if (Tips != null && __isset.tips) {
        field.Name = "tips";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Tips);
        oprot.WriteFieldEnd();
      }
      if (TipsBackground != null && __isset.tipsBackground) {
        field.Name = "tipsBackground";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TipsBackground);
        oprot.WriteFieldEnd();
      }
      if (ItemSound != null && __isset.itemSound) {
        field.Name = "itemSound";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ItemSound);
        oprot.WriteFieldEnd();
      }
      if (__isset.growLevel) {
        field.Name = "growLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GrowLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.growUp) {
        field.Name = "growUp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GrowUp);
        oprot.WriteFieldEnd();
      }
      if (GrowCost != null && __isset.growCost) {
        field.Name = "growCost";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          // Element type I32 and the current count go in the header; GrowCost [4, 8, 16] writes
          // count 3 followed by the three values.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, GrowCost.Count));
          foreach (int _iter7 in GrowCost)
          {
            oprot.WriteI32(_iter7);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (AbilityList != null && __isset.abilityList) {
        field.Name = "abilityList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        {
          // The count is read once up front; modifying the list during the foreach throws, so the
          // written count always matches the structs that follow.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AbilityList.Count));
          foreach (ItemAbilitySubConfig _iter8 in AbilityList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Read's loop stops only at this marker, which must precede WriteStructEnd.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all fields regardless of flags, so unset ints read 0 and null strings print nothing
    /// after their label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BaseItemConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Type: ");
      __sb.Append(Type);
      __sb.Append(",Quality: ");
      __sb.Append(Quality);
      __sb.Append(",Sort: ");
      __sb.Append(Sort);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Tips: ");
      __sb.Append(Tips);
      __sb.Append(",TipsBackground: ");
      __sb.Append(TipsBackground);
      __sb.Append(",ItemSound: ");
      __sb.Append(ItemSound);
      __sb.Append(",GrowLevel: ");
      __sb.Append(GrowLevel);
      __sb.Append(",GrowUp: ");
      __sb.Append(GrowUp);
      __sb.Append(",GrowCost: ");
      // Lists appear in braces or as <null>; AbilityList entries use their own ToString.
      __sb.Append(GrowCost == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(GrowCost, __x => __x.ToString())) + "}");
      __sb.Append(",AbilityList: ");
      __sb.Append(AbilityList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(AbilityList, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
