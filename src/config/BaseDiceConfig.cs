/*
 * Describes a dice entry made of three strings, six integers and four lists, carried as a Thrift
 * struct with field IDs 1 to 13. Each property setter raises its own __isset flag. Write uses
 * these flags to pick the fields to emit, and reference-typed fields must also be non-null. Read
 * walks the encoded fields, assigns each through its property when ID and wire type match, and
 * builds lists element by element. List elements that are structs are handed to new
 * DiceAbilitySubConfig, DiceEffectSubConfig and UpgradeValueSubConfig instances.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace config
{

  [System.Serializable]
  public class BaseDiceConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    private string _name;
    private string _icon;
    /// <summary>
    /// The six int fields, Sort through PriceDiamond, have no null state, so their presence rests
    /// on their flags alone.
    /// </summary>
    private int _sort;
    private int _forSale;
    private int _levelLock;
    private int _maxLevel;
    private int _priceGold;
    private int _priceDiamond;
    /// <summary>
    /// The three struct lists are encoded as lists of type Struct and the sound list as a list of
    /// String; Read and Write must agree on this for each field.
    /// </summary>
    private List<DiceAbilitySubConfig> _abilityList;
    private List<DiceEffectSubConfig> _diceEffectList;
    private List<string> _soundList;
    private List<UpgradeValueSubConfig> _upgradeValueList;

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

    /// <summary>
    /// Assigning any value, including 0, raises __isset.sort, and that makes Write emit field 4.
    /// </summary>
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

    public int ForSale
    {
      get
      {
        return _forSale;
      }
      set
      {
        __isset.forSale = true;
        this._forSale = value;
      }
    }

    public int LevelLock
    {
      get
      {
        return _levelLock;
      }
      set
      {
        __isset.levelLock = true;
        this._levelLock = value;
      }
    }

    public int MaxLevel
    {
      get
      {
        return _maxLevel;
      }
      set
      {
        __isset.maxLevel = true;
        this._maxLevel = value;
      }
    }

    public int PriceGold
    {
      get
      {
        return _priceGold;
      }
      set
      {
        __isset.priceGold = true;
        this._priceGold = value;
      }
    }

    public int PriceDiamond
    {
      get
      {
        return _priceDiamond;
      }
      set
      {
        __isset.priceDiamond = true;
        this._priceDiamond = value;
      }
    }

    /// <summary>
    /// Replacing the list through this setter raises the flag; changes made to the returned list in
    /// place need no further flag.
    /// </summary>
    public List<DiceAbilitySubConfig> AbilityList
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

    public List<DiceEffectSubConfig> DiceEffectList
    {
      get
      {
        return _diceEffectList;
      }
      set
      {
        __isset.diceEffectList = true;
        this._diceEffectList = value;
      }
    }

    public List<string> SoundList
    {
      get
      {
        return _soundList;
      }
      set
      {
        __isset.soundList = true;
        this._soundList = value;
      }
    }

    public List<UpgradeValueSubConfig> UpgradeValueList
    {
      get
      {
        return _upgradeValueList;
      }
      set
      {
        __isset.upgradeValueList = true;
        this._upgradeValueList = value;
      }
    }


    /// <summary>
    /// There is one flag per property. A value stored in a backing field without going through its
    /// property is left unflagged and is skipped by Write.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool name;
      public bool icon;
      public bool sort;
      public bool forSale;
      public bool levelLock;
      public bool maxLevel;
      public bool priceGold;
      public bool priceDiamond;
      public bool abilityList;
      public bool diceEffectList;
      public bool soundList;
      public bool upgradeValueList;
    }

    public BaseDiceConfig() {
    }

    /// <summary>
    /// Read expects the protocol to be at the start of a BaseDiceConfig struct and loops until the
    /// first Stop field.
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
        switch (field.ID)
        {
          // Each case checks the wire type before reading; a field with the right ID but the wrong
          // type is skipped, so the stream stays aligned.
          case 1:
            if (field.Type == Thrift.Protocol.TType.String) {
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
            if (field.Type == Thrift.Protocol.TType.String) {
              Icon = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            // Integer fields accept only I32; any other type under ID 4 is skipped, and Sort keeps
            // its previous value.
            if (field.Type == Thrift.Protocol.TType.I32) {
              Sort = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              ForSale = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LevelLock = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              MaxLevel = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PriceGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PriceDiamond = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // IDs 10 to 13 are lists; the list header gives the element type and count, and the loop
          // reads that many elements.
          case 10:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The list is assigned before its header is read, so even a count of 0 yields an
                // empty, flagged AbilityList.
                AbilityList = new List<DiceAbilitySubConfig>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  DiceAbilitySubConfig _elem3;
                  // A new element is made per entry and filled by its own Read, which consumes
                  // that element's encoded struct before the next iteration begins.
                  _elem3 = new DiceAbilitySubConfig();
                  _elem3.Read(iprot);
                  AbilityList.Add(_elem3);
                }
                // ReadListEnd closes the list so the outer loop resumes at the next field header.
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Uses the same pattern as the ability list, building DiceEffectSubConfig elements
                // in stream order.
                DiceEffectList = new List<DiceEffectSubConfig>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  DiceEffectSubConfig _elem6;
                  _elem6 = new DiceEffectSubConfig();
                  _elem6.Read(iprot);
                  DiceEffectList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Sound entries are plain strings read directly, with no nested struct.
                SoundList = new List<string>();
                Thrift.Protocol.TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  string _elem9;
                  _elem9 = iprot.ReadString();
                  SoundList.Add(_elem9);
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
                // Upgrade values are read in order; a header count of 3, for example, produces
                // three UpgradeValueSubConfig entries at indexes 0 to 2.
                UpgradeValueList = new List<UpgradeValueSubConfig>();
                Thrift.Protocol.TList _list10 = iprot.ReadListBegin();
                for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                {
                  UpgradeValueSubConfig _elem12;
                  _elem12 = new UpgradeValueSubConfig();
                  _elem12.Read(iprot);
                  UpgradeValueList.Add(_elem12);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Fields with IDs outside 1 to 13 are skipped by type, so input carrying extra fields
          // still reads.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      // After the loop, ReadStructEnd closes the struct that ReadStructBegin opened.
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("BaseDiceConfig");
      oprot.WriteStructBegin(struc);
      // One TField is reused for every field; Name, Type and ID are all reassigned before each
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Fields are written in ascending ID order, but the reader does not depend on this because
      // it dispatches by ID.
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      // Name follows the same rule as Id: it is present only when it is both non-null and flagged.
      if (Name != null && __isset.name) {
        field.Name = "name";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Name);
        oprot.WriteFieldEnd();
      }
      if (Icon != null && __isset.icon) {
        field.Name = "icon";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Icon);
        oprot.WriteFieldEnd();
      }
      // Integers are written when flagged, even when 0; an unflagged Sort is omitted and reads
      // back as 0 with its flag false.
      if (__isset.sort) {
        field.Name = "sort";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Sort);
        oprot.WriteFieldEnd();
      }
      if (__isset.forSale) {
        field.Name = "forSale";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(ForSale);
        oprot.WriteFieldEnd();
      }
      if (__isset.levelLock) {
        field.Name = "levelLock";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LevelLock);
        oprot.WriteFieldEnd();
      }
      if (__isset.maxLevel) {
        field.Name = "maxLevel";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(MaxLevel);
        oprot.WriteFieldEnd();
      }
      if (__isset.priceGold) {
        field.Name = "priceGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PriceGold);
        oprot.WriteFieldEnd();
      }
      if (__isset.priceDiamond) {
        field.Name = "priceDiamond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(PriceDiamond);
        oprot.WriteFieldEnd();
      }
      // For a flagged list of 2 abilities, the output is the field header, a list header of Struct
      // with count 2, the two elements' own encodings, then the list and field end markers.
      if (AbilityList != null && __isset.abilityList) {
        field.Name = "abilityList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        {
          // The count in the header is taken from AbilityList.Count at this moment, and the loop
          // below writes that many elements.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, AbilityList.Count));
          foreach (DiceAbilitySubConfig _iter13 in AbilityList)
          {
            _iter13.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Effects are written like abilities: a header with Struct and the count, then each element
      // writes itself.
      if (DiceEffectList != null && __isset.diceEffectList) {
        field.Name = "diceEffectList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, DiceEffectList.Count));
          foreach (DiceEffectSubConfig _iter14 in DiceEffectList)
          {
            _iter14.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (SoundList != null && __isset.soundList) {
        field.Name = "soundList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        {
          // The element type here is String, matching the ReadString calls on the read side.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, SoundList.Count));
          foreach (string _iter15 in SoundList)
          {
            oprot.WriteString(_iter15);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The last list, field 13, is written the same way; a null list is omitted even if flagged.
      if (UpgradeValueList != null && __isset.upgradeValueList) {
        field.Name = "upgradeValueList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, UpgradeValueList.Count));
          foreach (UpgradeValueSubConfig _iter16 in UpgradeValueList)
          {
            _iter16.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the field sequence; Read's loop relies on it to exit.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // Unlike Write, ToString ignores the flags: unset ints show as 0, unset strings as nothing
      // and unset lists as <null>.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("BaseDiceConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",Icon: ");
      __sb.Append(Icon);
      __sb.Append(",Sort: ");
      __sb.Append(Sort);
      __sb.Append(",ForSale: ");
      __sb.Append(ForSale);
      __sb.Append(",LevelLock: ");
      __sb.Append(LevelLock);
      __sb.Append(",MaxLevel: ");
      __sb.Append(MaxLevel);
      __sb.Append(",PriceGold: ");
      __sb.Append(PriceGold);
      __sb.Append(",PriceDiamond: ");
      __sb.Append(PriceDiamond);
      __sb.Append(",AbilityList: ");
      // Each list prints as {e1, e2} using each element's ToString, and an empty list prints {}.
      __sb.Append(AbilityList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(AbilityList, __x => __x.ToString())) + "}");
      __sb.Append(",DiceEffectList: ");
      __sb.Append(DiceEffectList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(DiceEffectList, __x => __x.ToString())) + "}");
      __sb.Append(",SoundList: ");
      __sb.Append(SoundList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(SoundList, __x => __x.ToString())) + "}");
      __sb.Append(",UpgradeValueList: ");
      __sb.Append(UpgradeValueList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(UpgradeValueList, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
