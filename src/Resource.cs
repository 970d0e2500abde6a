/*
 * Thrift struct describing one packaged resource: its ID, ResourceType, asset path, path inside
 * the zip, size, MD5 string and the IDs of the resources it depends on. Setters record presence in
 * __isset, and Read decodes fields 1 to 7 through those setters. Write emits a field only when its
 * flag is set and, for the strings and the list, its value is non-null. AssetBundleManager finds a
 * zip entry by ZipPath and, when that field is flagged, loads the DependenceResIDList entries
 * first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class Resource : TAbstractBase, TBase {
  private string _resID;
  private ResourceType _resType;
  private string _assetPath;
  private string _zipPath;
  private long _resSize;
  private string _resMD5;
  /// <summary>
  /// Stays null until field 7 is read or the property is assigned.
  /// </summary>
  private List<string> _dependenceResIDList;

  [Serializable]
  public struct Isset {
    public bool resID;
    public bool resType;
    public bool assetPath;
    public bool zipPath;
    public bool resSize;
    public bool resMD5;
    public bool dependenceResIDList;
  }
  /// <summary>
  /// Flags start false; the setters and Read only ever set them to true.
  /// </summary>
  public Isset __isset;

  public string ResID {
    get {
      return _resID;
    }
    set {
      __isset.resID = true;
      this._resID = value;
    }
  }

  public ResourceType ResType {
    get {
      return _resType;
    }
    set {
      __isset.resType = true;
      this._resType = value;
    }
  }

  public string AssetPath {
    get {
      return _assetPath;
    }
    set {
      __isset.assetPath = true;
      this._assetPath = value;
    }
  }

  public string ZipPath {
    get {
      return _zipPath;
    }
    set {
      __isset.zipPath = true;
      this._zipPath = value;
    }
  }

  public long ResSize {
    get {
      return _resSize;
    }
    set {
      __isset.resSize = true;
      this._resSize = value;
    }
  }

  public string ResMD5 {
    get {
      return _resMD5;
    }
    set {
      __isset.resMD5 = true;
      this._resMD5 = value;
    }
  }

  public List<string> DependenceResIDList {
    get {
      return _dependenceResIDList;
    }
    set {
      // The flag is set even when the assigned list is null; Write still leaves the field out in
      // that case.
      __isset.dependenceResIDList = true;
      this._dependenceResIDList = value;
    }
  }

  /// <summary>
  /// Fields are matched by ID and expected type: 1, 3, 4 and 6 are strings, 2 is an I32, 5 an I64
  /// and 7 a list. Any other ID, or a wrong type, is skipped. Fields that are not present keep
  /// their current values.
  /// </summary>
  public void Read (TProtocol iprot)
  {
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
            ResID = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            // The integer is cast without a range check, so a value with no named ResourceType
            // member is kept as it is.
            ResType = (ResourceType)iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.String) {
            AssetPath = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 4:
          if (field.Type == TType.String) {
            ZipPath = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 5:
          if (field.Type == TType.I64) {
            ResSize = iprot.ReadI64();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 6:
          if (field.Type == TType.String) {
            ResMD5 = iprot.ReadString();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 7:
          if (field.Type == TType.List) {
            {
              // A fresh list is made each time field 7 appears, so a repeated field 7 replaces the
              // earlier list. The element count comes from the list header.
              DependenceResIDList = new List<string>();
              TList _list0 = iprot.ReadListBegin();
              for( int _i1 = 0; _i1 < _list0.Count; ++_i1)
              {
                string _elem2;
                _elem2 = iprot.ReadString();
                DependenceResIDList.Add(_elem2);
              }
              iprot.ReadListEnd();
            }
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("Resource");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // String fields need both a set flag and a non-null value: if ResID is assigned null, its flag
    // is set but field 1 is not written. ResType and ResSize need only their flag.
    if (ResID != null && __isset.resID) {
      field.Name = "resID";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ResID);
      oprot.WriteFieldEnd();
    }
    if (__isset.resType) {
      field.Name = "resType";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)ResType);
      oprot.WriteFieldEnd();
    }
    if (AssetPath != null && __isset.assetPath) {
      field.Name = "assetPath";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(AssetPath);
      oprot.WriteFieldEnd();
    }
    if (ZipPath != null && __isset.zipPath) {
      field.Name = "zipPath";
      field.Type = TType.String;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ZipPath);
      oprot.WriteFieldEnd();
    }
    if (__isset.resSize) {
      field.Name = "resSize";
      field.Type = TType.I64;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI64(ResSize);
      oprot.WriteFieldEnd();
    }
    if (ResMD5 != null && __isset.resMD5) {
      field.Name = "resMD5";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(ResMD5);
      oprot.WriteFieldEnd();
    }
    if (DependenceResIDList != null && __isset.dependenceResIDList) {
      field.Name = "dependenceResIDList";
      field.Type = TType.List;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        // The list header declares string elements and their count before the elements themselves.
        oprot.WriteListBegin(new TList(TType.String, DependenceResIDList.Count));
        foreach (string _iter3 in DependenceResIDList)
        {
          oprot.WriteString(_iter3);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Like ClientVersion.ToString, prints every field whatever its flag.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("Resource(");
    __sb.Append("ResID: ");
    __sb.Append(ResID);
    __sb.Append(",ResType: ");
    __sb.Append(ResType);
    __sb.Append(",AssetPath: ");
    __sb.Append(AssetPath);
    __sb.Append(",ZipPath: ");
    __sb.Append(ZipPath);
    __sb.Append(",ResSize: ");
    __sb.Append(ResSize);
    __sb.Append(",ResMD5: ");
    __sb.Append(ResMD5);
    __sb.Append(",DependenceResIDList: ");
    // Append(object) uses List's ToString, which yields the type name rather than the IDs; a null
    // list appends nothing.
    __sb.Append(DependenceResIDList);
    __sb.Append(")");
    return __sb.ToString();
  }

}
