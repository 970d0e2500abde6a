/*
 * Thrift struct holding three int version numbers. Each property setter also sets the matching
 * flag in __isset, and Read assigns through those setters for each field it decodes. Write emits
 * only flagged fields, so a value never assigned or read is left out of the output even when it is
 * zero.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

[Serializable]
public class ClientVersion : TAbstractBase, TBase {
  private int _primaryVersion;
  private int _secondaryVersion;
  private int _resourceVersion;

  [Serializable]
  public struct Isset {
    public bool primaryVersion;
    public bool secondaryVersion;
    public bool resourceVersion;
  }
  /// <summary>
  /// All flags start false, so a 0 value whose flag is false means the field is absent, not zero.
  /// </summary>
  public Isset __isset;

  public int PrimaryVersion {
    get {
      return _primaryVersion;
    }
    set {
      __isset.primaryVersion = true;
      this._primaryVersion = value;
    }
  }

  public int SecondaryVersion {
    get {
      return _secondaryVersion;
    }
    set {
      __isset.secondaryVersion = true;
      this._secondaryVersion = value;
    }
  }

  public int ResourceVersion {
    get {
      return _resourceVersion;
    }
    set {
      __isset.resourceVersion = true;
      this._resourceVersion = value;
    }
  }

  /// <summary>
  /// Reads fields until the Stop marker, matching them by ID 1 to 3 and requiring type I32. A wrong
  /// type or an unknown ID is skipped rather than failing. Fields that are not present keep their
  /// current value and flag.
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
          if (field.Type == TType.I32) {
            PrimaryVersion = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 2:
          if (field.Type == TType.I32) {
            SecondaryVersion = iprot.ReadI32();
          } else { 
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        case 3:
          if (field.Type == TType.I32) {
            ResourceVersion = iprot.ReadI32();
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

  /// <summary>
  /// Fields are written in ID order 1, 2, 3, followed by the Stop marker that tells Read the struct
  /// has ended.
  /// </summary>
  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("ClientVersion");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    if (__isset.primaryVersion) {
      field.Name = "primaryVersion";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PrimaryVersion);
      oprot.WriteFieldEnd();
    }
    if (__isset.secondaryVersion) {
      field.Name = "secondaryVersion";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(SecondaryVersion);
      oprot.WriteFieldEnd();
    }
    if (__isset.resourceVersion) {
      field.Name = "resourceVersion";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(ResourceVersion);
      oprot.WriteFieldEnd();
    }
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  /// <summary>
  /// Prints all three values whatever their flags, so an unset field shows as 0.
  /// </summary>
  public override string ToString() {
    StringBuilder __sb = new StringBuilder("ClientVersion(");
    __sb.Append("PrimaryVersion: ");
    __sb.Append(PrimaryVersion);
    __sb.Append(",SecondaryVersion: ");
    __sb.Append(SecondaryVersion);
    __sb.Append(",ResourceVersion: ");
    __sb.Append(ResourceVersion);
    __sb.Append(")");
    return __sb.ToString();
  }

}
