/*
 * Carries one hero record of fifteen fields and converts it to and from a Thrift protocol stream.
 * The fields are strings, ints, two doubles, an int list and a list of HeroDisplayAbilitySubConfig
 * entries. Each property setter raises a matching flag in __isset. Write emits only flagged
 * fields, and Read sets through the properties, so every field it finds with the expected wire
 * type becomes flagged. Read and Write share one table of field IDs 1 to 15 and wire types, so
 * both sides must change together or stored data stops round-tripping.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace config
{

  [System.Serializable]
  public class BaseHeroConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Backing fields hold only values; presence is tracked separately in __isset, because an int
    /// or double of 0 cannot signal that a field is absent.
    /// </summary>
    private string _id;
    private string _name;
    private int _type;
    private int _quality;
    private int _sort;
    private string _icon;
    private string _modelId;
    private string _tips;
    private string _followGFX;
    private double _arrowShiftX;
    private double _arrowShiftY;
    private int _growLevel;
    private int _growUp;
    private List<int> _growCost;
    private List<HeroDisplayAbilitySubConfig> _displayAbilityList;

    /// <summary>
    /// Every setter in this class follows this pattern: the flag goes on even for null, and no
    /// setter ever clears it.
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
    /// For int and double properties like this one the flag alone decides whether Write emits the
    /// field, so an explicit 0 is written while a never-assigned field is omitted.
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

    public string ModelId
    {
      get
      {
        return _modelId;
      }
      set
      {
        __isset.modelId = true;
        this._modelId = value;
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

    public string FollowGFX
    {
      get
      {
        return _followGFX;
      }
      set
      {
        __isset.followGFX = true;
        this._followGFX = value;
      }
    }

    public double ArrowShiftX
    {
      get
      {
        return _arrowShiftX;
      }
      set
      {
        __isset.arrowShiftX = true;
        this._arrowShiftX = value;
      }
    }

    public double ArrowShiftY
    {
      get
      {
        return _arrowShiftY;
      }
      set
      {
        __isset.arrowShiftY = true;
        this._arrowShiftY = value;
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
    /// The list is held by reference, so items added through the getter later are written out
    /// without the setter running again.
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

    public List<HeroDisplayAbilitySubConfig> DisplayAbilityList
    {
      get
      {
        return _displayAbilityList;
      }
      set
      {
        __isset.displayAbilityList = true;
        this._displayAbilityList = value;
      }
    }


    /// <summary>
    /// Public and directly writable, so a caller can flag or unflag a field without touching its
    /// value; Write acts on these flags as they stand.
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
      public bool modelId;
      public bool tips;
      public bool followGFX;
      public bool arrowShiftX;
      public bool arrowShiftY;
      public bool growLevel;
      public bool growUp;
      public bool growCost;
      public bool displayAbilityList;
    }

    /// <summary>
    /// Starts with every flag off, so Write on a fresh instance emits only the struct framing and
    /// the stop marker.
    /// </summary>
    public BaseHeroConfig() {
    }

    /// <summary>
    /// Loops over field headers until the stop marker, dispatching on field ID. Nothing is reset
    /// first, so reading into a reused instance keeps the old values and flags of any field the
    /// input lacks.
    /// </summary>
    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass consumes one header, its value and then ReadFieldEnd, which keeps the stream
        // aligned for the next header.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        // A known ID with an unexpected wire type, and any ID not listed here, is skipped whole
        // through TProtocolUtil.Skip, so input carrying extra fields still reads.
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
              // Assigning through the property rather than the backing field raises the flag,
              // which is what lets Write send this field back out.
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
              ModelId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              Tips = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              FollowGFX = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.Double) {
              ArrowShiftX = iprot.ReadDouble();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.Double) {
              ArrowShiftY = iprot.ReadDouble();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GrowLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.I32) {
              GrowUp = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any previous one. The count from the list header bounds the
                // loop, so a count of 0 gives an empty list that is still flagged and is written
                // back as an empty list.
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
          case 15:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Each element is a fresh HeroDisplayAbilitySubConfig that reads its own struct,
                // consuming its bytes before the next element starts.
                DisplayAbilityList = new List<HeroDisplayAbilitySubConfig>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  HeroDisplayAbilitySubConfig _elem6;
                  _elem6 = new HeroDisplayAbilitySubConfig();
                  _elem6.Read(iprot);
                  DisplayAbilityList.Add(_elem6);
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
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Writes fields in ID order, each only when flagged; string and list fields also need a
    /// non-null value, so a flagged null is left out.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BaseHeroConfig");
      oprot.WriteStructBegin(struc);
      // One field header value serves every field; each block sets its name, type and ID before
      // WriteFieldBegin, so nothing carries over from the previous field.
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
      // No null check is needed here, because int and double fields are emitted on the flag alone.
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
      if (ModelId != null && __isset.modelId) {
        field.Name = "modelId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ModelId);
        oprot.WriteFieldEnd();
      }
      if (Tips != null && __isset.tips) {
        field.Name = "tips";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Tips);
        oprot.WriteFieldEnd();
      }
      if (FollowGFX != null && __isset.followGFX) {
        field.Name = "followGFX";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FollowGFX);
        oprot.WriteFieldEnd();
      }
      if (__isset.arrowShiftX) {
        field.Name = "arrowShiftX";
        field.Type = Thrift.Protocol.TType.Double;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(ArrowShiftX);
        oprot.WriteFieldEnd();
      }
      if (__isset.arrowShiftY) {
        field.Name = "arrowShiftY";
        field.Type = Thrift.Protocol.TType.Double;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(ArrowShiftY);
        oprot.WriteFieldEnd();
      }
      if (__isset.growLevel) {
        field.Name = "growLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GrowLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.growUp) {
        field.Name = "growUp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(GrowUp);
        oprot.WriteFieldEnd();
      }
      if (GrowCost != null && __isset.growCost) {
        field.Name = "growCost";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        {
          // The header carries element type I32 and the current count, which Read uses as its loop
          // bound; GrowCost [5, 10] writes count 2, then 5, then 10.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, GrowCost.Count));
          foreach (int _iter7 in GrowCost)
          {
            oprot.WriteI32(_iter7);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (DisplayAbilityList != null && __isset.displayAbilityList) {
        field.Name = "displayAbilityList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        {
          // The count is taken before the loop, and changing the list during Write makes the
          // foreach throw, so the written count always matches the elements written.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, DisplayAbilityList.Count));
          foreach (HeroDisplayAbilitySubConfig _iter8 in DisplayAbilityList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The stop marker ends Read's loop on the other side and must precede WriteStructEnd.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints every field whatever its flag, so unset numbers show as 0 and null strings add
    /// nothing after their label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BaseHeroConfig(");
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
      __sb.Append(",ModelId: ");
      __sb.Append(ModelId);
      __sb.Append(",Tips: ");
      __sb.Append(Tips);
      __sb.Append(",FollowGFX: ");
      __sb.Append(FollowGFX);
      __sb.Append(",ArrowShiftX: ");
      __sb.Append(ArrowShiftX);
      __sb.Append(",ArrowShiftY: ");
      __sb.Append(ArrowShiftY);
      __sb.Append(",GrowLevel: ");
      __sb.Append(GrowLevel);
      __sb.Append(",GrowUp: ");
      __sb.Append(GrowUp);
      __sb.Append(",GrowCost: ");
      // Lists print in braces or as <null>; GrowCost [1, 2, 3] prints as {1, 2, 3}.
      __sb.Append(GrowCost == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(GrowCost, __x => __x.ToString())) + "}");
      __sb.Append(",DisplayAbilityList: ");
      __sb.Append(DisplayAbilityList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(DisplayAbilityList, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
