/*
 * Holds one record of thirteen optional string, enum, double, int and int-list values, and moves
 * it to and from a Thrift protocol as a struct with field IDs 1 to 13. Every property setter
 * raises its matching __isset flag, so Read and plain assignment both mark a value present. Write
 * walks the IDs in ascending order and emits a field only when its flag is set; for strings and
 * lists, the value must also be non-null. Value-typed fields go out whenever flagged, even at
 * their defaults. ToString renders every value regardless of the flags.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace config
{

  [System.Serializable]
  public class FightingPointConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Assigning these backing fields directly bypasses the __isset flags, so Write would not emit
    /// the new value unless its flag was already set.
    /// </summary>
    private string _id;
    private string _name;
    /// <summary>
    /// Holds whatever int arrives on the wire for field 3. An enum cast does not check that the
    /// number is a defined TileTypeEnum member.
    /// </summary>
    private TileTypeEnum _tileType;
    private double _cost;
    private List<int> _buildCostList;
    private List<int> _tollCostList;
    private int _reward;
    private string _smallIcon;
    private string _largeIcon;
    private string _landmarkPic;
    private double _landmarkPicRate;
    private string _titleColor;
    private string _uIdescriptionID;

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

    public TileTypeEnum TileType
    {
      get
      {
        return _tileType;
      }
      set
      {
        __isset.tileType = true;
        this._tileType = value;
      }
    }

    public double Cost
    {
      get
      {
        return _cost;
      }
      set
      {
        __isset.cost = true;
        this._cost = value;
      }
    }

    public List<int> BuildCostList
    {
      get
      {
        return _buildCostList;
      }
      set
      {
        __isset.buildCostList = true;
        this._buildCostList = value;
      }
    }

    public List<int> TollCostList
    {
      get
      {
        return _tollCostList;
      }
      set
      {
        __isset.tollCostList = true;
        this._tollCostList = value;
      }
    }

    public int Reward
    {
      get
      {
        return _reward;
      }
      set
      {
        __isset.reward = true;
        this._reward = value;
      }
    }

    public string SmallIcon
    {
      get
      {
        return _smallIcon;
      }
      set
      {
        __isset.smallIcon = true;
        this._smallIcon = value;
      }
    }

    public string LargeIcon
    {
      get
      {
        return _largeIcon;
      }
      set
      {
        __isset.largeIcon = true;
        this._largeIcon = value;
      }
    }

    public string LandmarkPic
    {
      get
      {
        return _landmarkPic;
      }
      set
      {
        __isset.landmarkPic = true;
        this._landmarkPic = value;
      }
    }

    public double LandmarkPicRate
    {
      get
      {
        return _landmarkPicRate;
      }
      set
      {
        __isset.landmarkPicRate = true;
        this._landmarkPicRate = value;
      }
    }

    public string TitleColor
    {
      get
      {
        return _titleColor;
      }
      set
      {
        __isset.titleColor = true;
        this._titleColor = value;
      }
    }

    public string UIdescriptionID
    {
      get
      {
        return _uIdescriptionID;
      }
      set
      {
        __isset.uIdescriptionID = true;
        this._uIdescriptionID = value;
      }
    }


    /// <summary>
    /// There is one flag per property, each raised by its setter. Write tests them, so a value
    /// never assigned, such as Reward left at 0, is omitted rather than written as 0.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool name;
      public bool tileType;
      public bool cost;
      public bool buildCostList;
      public bool tollCostList;
      public bool reward;
      public bool smallIcon;
      public bool largeIcon;
      public bool landmarkPic;
      public bool landmarkPicRate;
      public bool titleColor;
      public bool uIdescriptionID;
    }

    public FightingPointConfig() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Read assigns only the fields present in the stream. Reading into a reused instance keeps
      // earlier values and flags for any ID that is absent, has an unexpected wire type, or is
      // skipped.
      iprot.ReadStructBegin();
      while (true)
      {
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        // The stop marker is the only exit. ReadFieldEnd is not called for it, and ReadStructEnd
        // closes the struct after the loop.
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // The raw I32 is cast without validation, so an undefined number such as 99 is
              // stored as is and later written back unchanged.
              TileType = (TileTypeEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Double) {
              Cost = iprot.ReadDouble();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A fresh list replaces any previous one before the declared count of I32 elements
                // is read. A count of 0 yields an empty, flagged list rather than null.
                BuildCostList = new List<int>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  int _elem3;
                  _elem3 = iprot.ReadI32();
                  BuildCostList.Add(_elem3);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // This list is filled the same way as BuildCostList, from its own list header.
                TollCostList = new List<int>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  int _elem6;
                  _elem6 = iprot.ReadI32();
                  TollCostList.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Reward = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              SmallIcon = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              LargeIcon = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              LandmarkPic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.Double) {
              LandmarkPicRate = iprot.ReadDouble();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.String) {
              TitleColor = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.String) {
              UIdescriptionID = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Unknown IDs such as 14 are skipped whole using their wire type, keeping the stream
          // aligned for the next field header.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightingPointConfig");
      oprot.WriteStructBegin(struc);
      // A single field descriptor is reused, and its name, type and ID are overwritten before
      // every WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Reference-typed values need both a set flag and a non-null value. Assigning null raises
      // the flag but still suppresses the field.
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
      // Value-typed fields such as this enum depend on the flag alone, so a flagged value of 0 is
      // still written.
      if (__isset.tileType) {
        field.Name = "tileType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)TileType);
        oprot.WriteFieldEnd();
      }
      if (__isset.cost) {
        field.Name = "cost";
        field.Type = Thrift.Protocol.TType.Double;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(Cost);
        oprot.WriteFieldEnd();
      }
      if (BuildCostList != null && __isset.buildCostList) {
        field.Name = "buildCostList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        {
          // The element count goes into the list header before the elements, so the list must not
          // change while Write runs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, BuildCostList.Count));
          foreach (int _iter7 in BuildCostList)
          {
            oprot.WriteI32(_iter7);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (TollCostList != null && __isset.tollCostList) {
        field.Name = "tollCostList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, TollCostList.Count));
          foreach (int _iter8 in TollCostList)
          {
            oprot.WriteI32(_iter8);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Reward, like Cost, goes out whenever it is flagged, with no check on its range or sign.
      if (__isset.reward) {
        field.Name = "reward";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Reward);
        oprot.WriteFieldEnd();
      }
      if (SmallIcon != null && __isset.smallIcon) {
        field.Name = "smallIcon";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(SmallIcon);
        oprot.WriteFieldEnd();
      }
      if (LargeIcon != null && __isset.largeIcon) {
        field.Name = "largeIcon";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LargeIcon);
        oprot.WriteFieldEnd();
      }
      if (LandmarkPic != null && __isset.landmarkPic) {
        field.Name = "landmarkPic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LandmarkPic);
        oprot.WriteFieldEnd();
      }
      if (__isset.landmarkPicRate) {
        field.Name = "landmarkPicRate";
        field.Type = Thrift.Protocol.TType.Double;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteDouble(LandmarkPicRate);
        oprot.WriteFieldEnd();
      }
      if (TitleColor != null && __isset.titleColor) {
        field.Name = "titleColor";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TitleColor);
        oprot.WriteFieldEnd();
      }
      if (UIdescriptionID != null && __isset.uIdescriptionID) {
        field.Name = "uIdescriptionID";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(UIdescriptionID);
        oprot.WriteFieldEnd();
      }
      // The stop marker is always written. A record with no flags set therefore becomes an empty
      // struct, which Read accepts with every value left at its default.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all thirteen values in declaration order regardless of __isset, so an unassigned
    /// Reward prints as 0, exactly like an assigned one.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightingPointConfig(");
      __sb.Append("Id: ");
      // Appending a null string adds nothing, so a missing Id shows as "Id: " followed directly by
      // the next entry's comma.
      __sb.Append(Id);
      __sb.Append(",Name: ");
      __sb.Append(Name);
      __sb.Append(",TileType: ");
      // The enum prints by member name, or as its number when the value is not a defined member.
      __sb.Append(TileType);
      __sb.Append(",Cost: ");
      // Doubles are formatted with the current culture, so a cost of 1.5 may appear as 1,5 on some
      // systems.
      __sb.Append(Cost);
      __sb.Append(",BuildCostList: ");
      // Lists render as braces around comma-separated elements, so [10, 20] gives {10, 20}. A null
      // list gives <null>, which keeps it distinct from an empty list shown as {}.
      __sb.Append(BuildCostList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(BuildCostList, __x => __x.ToString())) + "}");
      __sb.Append(",TollCostList: ");
      __sb.Append(TollCostList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(TollCostList, __x => __x.ToString())) + "}");
      __sb.Append(",Reward: ");
      __sb.Append(Reward);
      __sb.Append(",SmallIcon: ");
      __sb.Append(SmallIcon);
      __sb.Append(",LargeIcon: ");
      __sb.Append(LargeIcon);
      __sb.Append(",LandmarkPic: ");
      __sb.Append(LandmarkPic);
      __sb.Append(",LandmarkPicRate: ");
      __sb.Append(LandmarkPicRate);
      __sb.Append(",TitleColor: ");
      __sb.Append(TitleColor);
      __sb.Append(",UIdescriptionID: ");
      __sb.Append(UIdescriptionID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
