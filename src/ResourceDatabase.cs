/*
 * Holds one optional map from string keys to Resource records and converts it to and from a Thrift
 * protocol stream. Read fills the map from field 1, and Write sends it back under the same ID and
 * element types (string key, struct value). The Isset flag records whether the map was assigned
 * through ResDict, and Write sends the map only when that flag is set.
 */
using System;
using System.Text;
using Thrift.Protocol;
using System.Collections.Generic;
[Serializable]
	public class ResourceDatabase : TAbstractBase, TBase {
  private Dictionary<string, Resource> _resDict;

  public Dictionary<string, Resource> ResDict
  {
    get
    {
      return _resDict;
    }
    set
    {
      // Setting through this property marks the field present; assigning _resDict directly leaves
      // the flag false, and Write then omits the map.
      __isset.resDict = true;
      this._resDict = value;
    }
  }


  public Isset __isset;
  [Serializable]
  public struct Isset {
    public bool resDict;
  }

  public ResourceDatabase() {
  }

  public void Read (TProtocol iprot)
  {
    iprot.ReadStructBegin();
    while (true)
    {
      TField field = iprot.ReadFieldBegin();
      if (field.Type == TType.Stop) { 
        break;
      }
      switch (field.ID)
      {
        case 1:
          if (field.Type == TType.Map) {
            {
              // A new dictionary replaces any earlier one, so reading into a reused instance does
              // not merge old entries; the indexer below lets a repeated key keep its last value.
              ResDict = new Dictionary<string, Resource>();
              TMap _map0 = iprot.ReadMapBegin();
              for( int _i1 = 0; _i1 < _map0.Count; ++_i1)
              {
                string _key2 = iprot.ReadString();
                Resource _val3 = new Resource();
                _val3.Read(iprot);
                ResDict[_key2] = _val3;
              }
              iprot.ReadMapEnd();
            }
          } else { 
            // A field with ID 1 but the wrong type is skipped so the stream stays aligned on the
            // next field header.
            TProtocolUtil.Skip(iprot, field.Type);
          }
          break;
        default: 
          // Unknown field IDs are skipped whole so the next ReadFieldBegin starts at a field
          // boundary.
          TProtocolUtil.Skip(iprot, field.Type);
          break;
      }
      iprot.ReadFieldEnd();
    }
    iprot.ReadStructEnd();
  }

  public void Write(TProtocol oprot) {
    TStruct struc = new TStruct("ResourceDatabase");
    oprot.WriteStructBegin(struc);
    TField field = new TField();
    // Both checks are needed: a map set to null, or one never assigned through ResDict, writes no
    // field at all.
    if (ResDict != null && __isset.resDict) {
      field.Name = "resDict";
      field.Type = TType.Map;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteMapBegin(new TMap(TType.String, TType.Struct, ResDict.Count));
        foreach (string _iter4 in ResDict.Keys) {
          oprot.WriteString(_iter4);
          ResDict[_iter4].Write(oprot);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
    }
    // The Stop marker is what ends the reader's loop in Read.
    oprot.WriteFieldStop();
    oprot.WriteStructEnd();
  }

  public override string ToString() {
    StringBuilder __sb = new StringBuilder("ResourceDatabase(");
    __sb.Append("ResDict: ");
    // Dictionary does not override ToString, so this prints the type name rather than the entries.
    __sb.Append(ResDict);
    __sb.Append(")");
    return __sb.ToString();
  }

}
