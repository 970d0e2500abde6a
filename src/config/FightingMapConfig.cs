/*
 * Describes one fighting map setup and converts it to and from a Thrift struct with fields
 * numbered 1 to 24. It holds an id, a list of point strings, two integers and twenty more strings,
 * grouped as building classes, music tracks, titles and three sets of second-panel texts. Property
 * setters raise per-field flags in Isset. Read assigns through the setters, and Write emits only
 * flagged fields, leaving out null references. Field 2 is the only collection and is read and
 * written element by element after a list header. Unknown or mistyped fields are skipped on read,
 * so data with extra or changed fields still loads.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace config
{

  /// <summary>
  /// Marked Serializable so .NET runtime serialization can copy instances, including the public
  /// Isset flags.
  /// </summary>
  [System.Serializable]
  public class FightingMapConfig : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private string _id;
    /// <summary>
    /// The setter stores the list reference as given, so later changes made through the caller's
    /// reference show up here and in the next Write.
    /// </summary>
    private List<string> _pointList;
    /// <summary>
    /// Cash and BuildingSpeed default to 0 and have no null state; only their Isset flags tell an
    /// unset value from an explicit zero.
    /// </summary>
    private int _cash;
    private int _buildingSpeed;
    private string _roomDic;
    private string _classABuilding;
    private string _classBBuilding;
    private string _classCBuilding;
    private string _necessaryBuilding;
    private string _recommendCity;
    private string _preBackgroundMusic;
    private string _lastBackgroundMusic;
    private string _transBackgroundMusic;
    private string _escapePrisonTitle;
    private string _taxTitle;
    private string _startSecondPanelTitle;
    private string _startSecondPanelDescription;
    private string _startSecondPanelContent;
    private string _transmitSecondPanelTitle;
    private string _transmitSecondPanelDescription;
    private string _transmitSecondPanelContent;
    private string _festivalSecondPanelTitle;
    private string _festivalSecondPanelDescription;
    private string _festivalSecondPanelContent;

    public string Id
    {
      get
      {
        return _id;
      }
      set
      {
        // Setting Id, even to null, turns the flag on. Write still omits a null Id because it
        // checks both the flag and the value.
        __isset.id = true;
        this._id = value;
      }
    }

    public List<string> PointList
    {
      get
      {
        return _pointList;
      }
      set
      {
        // The flag is set even for a null or empty list. Write skips a null list but writes an
        // empty one as a zero-length list, which Read turns back into an empty, flagged list.
        __isset.pointList = true;
        this._pointList = value;
      }
    }

    public int Cash
    {
      get
      {
        return _cash;
      }
      set
      {
        // Cash is a value type, so this flag is the only gate in Write. A Cash set to 0 on purpose
        // is written, while one never set is not.
        __isset.cash = true;
        this._cash = value;
      }
    }

    public int BuildingSpeed
    {
      get
      {
        return _buildingSpeed;
      }
      set
      {
        __isset.buildingSpeed = true;
        this._buildingSpeed = value;
      }
    }

    public string RoomDic
    {
      get
      {
        return _roomDic;
      }
      set
      {
        __isset.roomDic = true;
        this._roomDic = value;
      }
    }

    public string ClassABuilding
    {
      get
      {
        return _classABuilding;
      }
      set
      {
        __isset.classABuilding = true;
        this._classABuilding = value;
      }
    }

    public string ClassBBuilding
    {
      get
      {
        return _classBBuilding;
      }
      set
      {
        __isset.classBBuilding = true;
        this._classBBuilding = value;
      }
    }

    public string ClassCBuilding
    {
      get
      {
        return _classCBuilding;
      }
      set
      {
        __isset.classCBuilding = true;
        this._classCBuilding = value;
      }
    }

    public string NecessaryBuilding
    {
      get
      {
        return _necessaryBuilding;
      }
      set
      {
        __isset.necessaryBuilding = true;
        this._necessaryBuilding = value;
      }
    }

    public string RecommendCity
    {
      get
      {
        return _recommendCity;
      }
      set
      {
        __isset.recommendCity = true;
        this._recommendCity = value;
      }
    }

    public string PreBackgroundMusic
    {
      get
      {
        return _preBackgroundMusic;
      }
      set
      {
        __isset.preBackgroundMusic = true;
        this._preBackgroundMusic = value;
      }
    }

    public string LastBackgroundMusic
    {
      get
      {
        return _lastBackgroundMusic;
      }
      set
      {
        __isset.lastBackgroundMusic = true;
        this._lastBackgroundMusic = value;
      }
    }

    public string TransBackgroundMusic
    {
      get
      {
        return _transBackgroundMusic;
      }
      set
      {
        __isset.transBackgroundMusic = true;
        this._transBackgroundMusic = value;
      }
    }

    public string EscapePrisonTitle
    {
      get
      {
        return _escapePrisonTitle;
      }
      set
      {
        __isset.escapePrisonTitle = true;
        this._escapePrisonTitle = value;
      }
    }

    public string TaxTitle
    {
      get
      {
        return _taxTitle;
      }
      set
      {
        __isset.taxTitle = true;
        this._taxTitle = value;
      }
    }

    public string StartSecondPanelTitle
    {
      get
      {
        return _startSecondPanelTitle;
      }
      set
      {
        __isset.startSecondPanelTitle = true;
        this._startSecondPanelTitle = value;
      }
    }

    public string StartSecondPanelDescription
    {
      get
      {
        return _startSecondPanelDescription;
      }
      set
      {
        __isset.startSecondPanelDescription = true;
        this._startSecondPanelDescription = value;
      }
    }

    public string StartSecondPanelContent
    {
      get
      {
        return _startSecondPanelContent;
      }
      set
      {
        __isset.startSecondPanelContent = true;
        this._startSecondPanelContent = value;
      }
    }

    public string TransmitSecondPanelTitle
    {
      get
      {
        return _transmitSecondPanelTitle;
      }
      set
      {
        __isset.transmitSecondPanelTitle = true;
        this._transmitSecondPanelTitle = value;
      }
    }

    public string TransmitSecondPanelDescription
    {
      get
      {
        return _transmitSecondPanelDescription;
      }
      set
      {
        __isset.transmitSecondPanelDescription = true;
        this._transmitSecondPanelDescription = value;
      }
    }

    public string TransmitSecondPanelContent
    {
      get
      {
        return _transmitSecondPanelContent;
      }
      set
      {
        __isset.transmitSecondPanelContent = true;
        this._transmitSecondPanelContent = value;
      }
    }

    public string FestivalSecondPanelTitle
    {
      get
      {
        return _festivalSecondPanelTitle;
      }
      set
      {
        __isset.festivalSecondPanelTitle = true;
        this._festivalSecondPanelTitle = value;
      }
    }

    public string FestivalSecondPanelDescription
    {
      get
      {
        return _festivalSecondPanelDescription;
      }
      set
      {
        __isset.festivalSecondPanelDescription = true;
        this._festivalSecondPanelDescription = value;
      }
    }

    public string FestivalSecondPanelContent
    {
      get
      {
        return _festivalSecondPanelContent;
      }
      set
      {
        __isset.festivalSecondPanelContent = true;
        this._festivalSecondPanelContent = value;
      }
    }


    /// <summary>
    /// This is a public field, so a caller can clear a single flag in place. For example,
    /// __isset.taxTitle = false keeps TaxTitle out of Write while the value stays readable.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool id;
      public bool pointList;
      public bool cash;
      public bool buildingSpeed;
      public bool roomDic;
      public bool classABuilding;
      public bool classBBuilding;
      public bool classCBuilding;
      public bool necessaryBuilding;
      public bool recommendCity;
      public bool preBackgroundMusic;
      public bool lastBackgroundMusic;
      public bool transBackgroundMusic;
      public bool escapePrisonTitle;
      public bool taxTitle;
      public bool startSecondPanelTitle;
      public bool startSecondPanelDescription;
      public bool startSecondPanelContent;
      public bool transmitSecondPanelTitle;
      public bool transmitSecondPanelDescription;
      public bool transmitSecondPanelContent;
      public bool festivalSecondPanelTitle;
      public bool festivalSecondPanelDescription;
      public bool festivalSecondPanelContent;
    }

    /// <summary>
    /// Nothing is initialised, so every flag starts false and PointList is null until a setter or
    /// Read supplies it.
    /// </summary>
    public FightingMapConfig() {
    }

    /// <summary>
    /// Consumes fields until the Stop marker, in whatever order they arrive. Fields missing from
    /// the stream keep their current values and flags, so reusing an instance for a second Read can
    /// mix data from both reads.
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
        // Dispatch uses the numeric field ID, not the name. The cases here must keep the same
        // numbers as Write and as any stored data, or fields end up in the default branch and are
        // silently skipped.
        switch (field.ID)
        {
          case 1:
            // Each case checks the wire type before reading. For example, a field 1 arriving as a
            // list is skipped whole, and Id keeps its earlier value.
            if (field.Type == Thrift.Protocol.TType.String) {
              Id = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list is built on each read, which discards any previous PointList.
                // Elements are appended in stream order, so a header count of 3 makes the loop
                // read exactly three strings; a count of 0 leaves an empty, flagged list.
                PointList = new List<string>();
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  string _elem3;
                  _elem3 = iprot.ReadString();
                  PointList.Add(_elem3);
                }
                // Balances ReadListBegin before control returns to the field loop.
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // A field 3 carrying any type other than I32 goes to the else branch. Cash then
              // keeps its earlier value and its flag stays unchanged.
              Cash = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              BuildingSpeed = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.String) {
              RoomDic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.String) {
              ClassABuilding = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.String) {
              ClassBBuilding = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.String) {
              ClassCBuilding = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.String) {
              NecessaryBuilding = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.String) {
              RecommendCity = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.String) {
              PreBackgroundMusic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.String) {
              LastBackgroundMusic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == Thrift.Protocol.TType.String) {
              TransBackgroundMusic = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == Thrift.Protocol.TType.String) {
              EscapePrisonTitle = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == Thrift.Protocol.TType.String) {
              TaxTitle = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == Thrift.Protocol.TType.String) {
              StartSecondPanelTitle = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == Thrift.Protocol.TType.String) {
              StartSecondPanelDescription = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == Thrift.Protocol.TType.String) {
              StartSecondPanelContent = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == Thrift.Protocol.TType.String) {
              TransmitSecondPanelTitle = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == Thrift.Protocol.TType.String) {
              TransmitSecondPanelDescription = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == Thrift.Protocol.TType.String) {
              TransmitSecondPanelContent = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == Thrift.Protocol.TType.String) {
              FestivalSecondPanelTitle = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == Thrift.Protocol.TType.String) {
              FestivalSecondPanelDescription = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == Thrift.Protocol.TType.String) {
              FestivalSecondPanelContent = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            // Unknown IDs are skipped whole, nested values included, so the next ReadFieldBegin
            // starts at a field boundary.
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs for every field, skipped ones included, to pair with ReadFieldBegin.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    /// <summary>
    /// Emits the flagged fields in ID order from 1 to 24. Reference-typed fields also need a
    /// non-null value, while the two integers need only their flag.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("FightingMapConfig");
      oprot.WriteStructBegin(struc);
      // One TField is reused for all blocks. Each block sets Name, Type and ID itself before
      // WriteFieldBegin, so blocks stay independent of each other.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (Id != null && __isset.id) {
        field.Name = "id";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(Id);
        oprot.WriteFieldEnd();
      }
      if (PointList != null && __isset.pointList) {
        field.Name = "pointList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares string elements and the list's current count. Read relies on that
          // count to know how many strings follow, so it has to equal the number the loop writes.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.String, PointList.Count));
          foreach (string _iter4 in PointList)
          {
            oprot.WriteString(_iter4);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.cash) {
        field.Name = "cash";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Cash);
        oprot.WriteFieldEnd();
      }
      // Same rule as Cash: a BuildingSpeed of 0 is written only when it was explicitly set or read
      // from input.
      if (__isset.buildingSpeed) {
        field.Name = "buildingSpeed";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BuildingSpeed);
        oprot.WriteFieldEnd();
      }
      if (RoomDic != null && __isset.roomDic) {
        field.Name = "roomDic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RoomDic);
        oprot.WriteFieldEnd();
      }
      if (ClassABuilding != null && __isset.classABuilding) {
        field.Name = "classABuilding";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ClassABuilding);
        oprot.WriteFieldEnd();
      }
      if (ClassBBuilding != null && __isset.classBBuilding) {
        field.Name = "classBBuilding";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ClassBBuilding);
        oprot.WriteFieldEnd();
      }
      if (ClassCBuilding != null && __isset.classCBuilding) {
        field.Name = "classCBuilding";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ClassCBuilding);
        oprot.WriteFieldEnd();
      }
      if (NecessaryBuilding != null && __isset.necessaryBuilding) {
        field.Name = "necessaryBuilding";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(NecessaryBuilding);
        oprot.WriteFieldEnd();
      }
      if (RecommendCity != null && __isset.recommendCity) {
        field.Name = "recommendCity";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(RecommendCity);
        oprot.WriteFieldEnd();
      }
      if (PreBackgroundMusic != null && __isset.preBackgroundMusic) {
        field.Name = "preBackgroundMusic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(PreBackgroundMusic);
        oprot.WriteFieldEnd();
      }
      if (LastBackgroundMusic != null && __isset.lastBackgroundMusic) {
        field.Name = "lastBackgroundMusic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(LastBackgroundMusic);
        oprot.WriteFieldEnd();
      }
      if (TransBackgroundMusic != null && __isset.transBackgroundMusic) {
        field.Name = "transBackgroundMusic";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TransBackgroundMusic);
        oprot.WriteFieldEnd();
      }
      if (EscapePrisonTitle != null && __isset.escapePrisonTitle) {
        field.Name = "escapePrisonTitle";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 14;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(EscapePrisonTitle);
        oprot.WriteFieldEnd();
      }
      if (TaxTitle != null && __isset.taxTitle) {
        field.Name = "taxTitle";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 15;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TaxTitle);
        oprot.WriteFieldEnd();
      }
      // Fields 16 to 24 form three groups of three strings, for start, transmit and festival. Each
      // group is written in title, description, content order, and the IDs must match the cases in
      // Read.
      if (StartSecondPanelTitle != null && __isset.startSecondPanelTitle) {
        field.Name = "startSecondPanelTitle";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 16;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StartSecondPanelTitle);
        oprot.WriteFieldEnd();
      }
      if (StartSecondPanelDescription != null && __isset.startSecondPanelDescription) {
        field.Name = "startSecondPanelDescription";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 17;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StartSecondPanelDescription);
        oprot.WriteFieldEnd();
      }
      if (StartSecondPanelContent != null && __isset.startSecondPanelContent) {
        field.Name = "startSecondPanelContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 18;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(StartSecondPanelContent);
        oprot.WriteFieldEnd();
      }
      if (TransmitSecondPanelTitle != null && __isset.transmitSecondPanelTitle) {
        field.Name = "transmitSecondPanelTitle";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 19;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TransmitSecondPanelTitle);
        oprot.WriteFieldEnd();
      }
      if (TransmitSecondPanelDescription != null && __isset.transmitSecondPanelDescription) {
        field.Name = "transmitSecondPanelDescription";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 20;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TransmitSecondPanelDescription);
        oprot.WriteFieldEnd();
      }
      if (TransmitSecondPanelContent != null && __isset.transmitSecondPanelContent) {
        field.Name = "transmitSecondPanelContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(TransmitSecondPanelContent);
        oprot.WriteFieldEnd();
      }
      if (FestivalSecondPanelTitle != null && __isset.festivalSecondPanelTitle) {
        field.Name = "festivalSecondPanelTitle";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 22;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FestivalSecondPanelTitle);
        oprot.WriteFieldEnd();
      }
      if (FestivalSecondPanelDescription != null && __isset.festivalSecondPanelDescription) {
        field.Name = "festivalSecondPanelDescription";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 23;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FestivalSecondPanelDescription);
        oprot.WriteFieldEnd();
      }
      if (FestivalSecondPanelContent != null && __isset.festivalSecondPanelContent) {
        field.Name = "festivalSecondPanelContent";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 24;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(FestivalSecondPanelContent);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field loop in Read. Without it, the reader would take the
      // following bytes as another field header.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints all twenty-four values in declaration order, whatever their flags say.
    /// StringBuilder.Append of a null string adds nothing, so a null string field shows as an empty
    /// value after its label.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("FightingMapConfig(");
      __sb.Append("Id: ");
      __sb.Append(Id);
      __sb.Append(",PointList: ");
      // The list is rendered in braces, joined by comma and space. For example, ["a", "b"] gives
      // {a, b}, an empty list gives {}, and a null list gives <null>.
      __sb.Append(PointList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(PointList, __x => __x.ToString())) + "}");
      __sb.Append(",Cash: ");
      // Appending an int prints its decimal form, so an unset Cash and one set to 0 both show as 0
      // here.
      __sb.Append(Cash);
      __sb.Append(",BuildingSpeed: ");
      __sb.Append(BuildingSpeed);
      __sb.Append(",RoomDic: ");
      __sb.Append(RoomDic);
      __sb.Append(",ClassABuilding: ");
      __sb.Append(ClassABuilding);
      __sb.Append(",ClassBBuilding: ");
      __sb.Append(ClassBBuilding);
      __sb.Append(",ClassCBuilding: ");
      __sb.Append(ClassCBuilding);
      __sb.Append(",NecessaryBuilding: ");
      __sb.Append(NecessaryBuilding);
      __sb.Append(",RecommendCity: ");
      __sb.Append(RecommendCity);
      __sb.Append(",PreBackgroundMusic: ");
      __sb.Append(PreBackgroundMusic);
      __sb.Append(",LastBackgroundMusic: ");
      __sb.Append(LastBackgroundMusic);
      __sb.Append(",TransBackgroundMusic: ");
      __sb.Append(TransBackgroundMusic);
      __sb.Append(",EscapePrisonTitle: ");
      __sb.Append(EscapePrisonTitle);
      __sb.Append(",TaxTitle: ");
      __sb.Append(TaxTitle);
      __sb.Append(",StartSecondPanelTitle: ");
      __sb.Append(StartSecondPanelTitle);
      __sb.Append(",StartSecondPanelDescription: ");
      __sb.Append(StartSecondPanelDescription);
      __sb.Append(",StartSecondPanelContent: ");
      __sb.Append(StartSecondPanelContent);
      __sb.Append(",TransmitSecondPanelTitle: ");
      __sb.Append(TransmitSecondPanelTitle);
      __sb.Append(",TransmitSecondPanelDescription: ");
      __sb.Append(TransmitSecondPanelDescription);
      __sb.Append(",TransmitSecondPanelContent: ");
      __sb.Append(TransmitSecondPanelContent);
      __sb.Append(",FestivalSecondPanelTitle: ");
      __sb.Append(FestivalSecondPanelTitle);
      __sb.Append(",FestivalSecondPanelDescription: ");
      __sb.Append(FestivalSecondPanelDescription);
      __sb.Append(",FestivalSecondPanelContent: ");
      __sb.Append(FestivalSecondPanelContent);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
