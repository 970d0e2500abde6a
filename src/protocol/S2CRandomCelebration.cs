/*
 * Carries one optional map from integer keys to TileTollBuff structs across a Thrift protocol
 * stream. Read builds a fresh dictionary and fills it by having each TileTollBuff read its own
 * fields from the same stream. Write does the reverse, handing each value's encoding to that
 * value's own Write. The setter marks the map present in __isset, and Write checks that flag
 * together with a null test.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CRandomCelebration : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private Dictionary<int, TileTollBuff> _tileBuffMap;

    public Dictionary<int, TileTollBuff> TileBuffMap
    {
      get
      {
        return _tileBuffMap;
      }
      set
      {
        __isset.tileBuffMap = true;
        this._tileBuffMap = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool tileBuffMap;
    }

    public S2CRandomCelebration() {
    }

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
          case 1:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                // Assigning through the property replaces any earlier map and sets the presence
                // flag before any entry is read. Entries are stored with the indexer, so if the
                // stream repeats a key the later value wins. For a count of 0 the result is an
                // empty dictionary that is still flagged.
                TileBuffMap = new Dictionary<int, TileTollBuff>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  int _key3;
                  TileTollBuff _val4;
                  _key3 = iprot.ReadI32();
                  _val4 = new TileTollBuff();
                  _val4.Read(iprot);
                  TileBuffMap[_key3] = _val4;
                }
                iprot.ReadMapEnd();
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CRandomCelebration");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Both conditions are needed: a map that is flagged as set but assigned null is skipped
      // instead of failing on Count.
      if (TileBuffMap != null && __isset.tileBuffMap) {
        field.Name = "tileBuffMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares I32 keys, struct values and the entry count, and that count must
          // match the number of pairs written below.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.Struct, TileBuffMap.Count));
          foreach (int _iter5 in TileBuffMap.Keys)
          {
            oprot.WriteI32(_iter5);
            TileBuffMap[_iter5].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CRandomCelebration(");
      __sb.Append("TileBuffMap: ");
      __sb.Append(TileBuffMap == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(TileBuffMap, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100380;
    }

  }

}
