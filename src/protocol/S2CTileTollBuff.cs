/*
 * Carries two integer-keyed maps as Thrift fields 1 and 2: one maps each key to a TileTollBuff
 * struct, the other to a list of TileTollBuffType values. Setters flag each map in __isset. Write
 * sends a map only when it is flagged and non-null, writing a header with key type, value type and
 * entry count, then each key followed by its value. Read rebuilds each map from its header count,
 * delegating every TileTollBuff to that type's own Read and casting each list element from I32 to
 * the enum.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CTileTollBuff : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Both maps are null until set or read; the getters return the live dictionaries, so edits
    /// made through them reach Write.
    /// </summary>
    private Dictionary<int, TileTollBuff> _addTileBuffMap;
    private Dictionary<int, List<TileTollBuffType>> _removeTileBuffMap;

    public Dictionary<int, TileTollBuff> AddTileBuffMap
    {
      get
      {
        return _addTileBuffMap;
      }
      set
      {
        __isset.addTileBuffMap = true;
        this._addTileBuffMap = value;
      }
    }

    public Dictionary<int, List<TileTollBuffType>> RemoveTileBuffMap
    {
      get
      {
        return _removeTileBuffMap;
      }
      set
      {
        __isset.removeTileBuffMap = true;
        this._removeTileBuffMap = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool addTileBuffMap;
      public bool removeTileBuffMap;
    }

    public S2CTileTollBuff() {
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
                // A new dictionary replaces any earlier one, so entries never carry over between
                // reads.
                AddTileBuffMap = new Dictionary<int, TileTollBuff>();
                Thrift.Protocol.TMap _map1 = iprot.ReadMapBegin();
                for( int _i2 = 0; _i2 < _map1.Count; ++_i2)
                {
                  int _key3;
                  TileTollBuff _val4;
                  _key3 = iprot.ReadI32();
                  // A fresh TileTollBuff per entry keeps entries from sharing one object.
                  _val4 = new TileTollBuff();
                  _val4.Read(iprot);
                  // Indexer assignment means a repeated key keeps the last value; for example, two
                  // entries keyed 4 leave one entry holding the second buff.
                  AddTileBuffMap[_key3] = _val4;
                }
                iprot.ReadMapEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Map) {
              {
                RemoveTileBuffMap = new Dictionary<int, List<TileTollBuffType>>();
                Thrift.Protocol.TMap _map5 = iprot.ReadMapBegin();
                for( int _i6 = 0; _i6 < _map5.Count; ++_i6)
                {
                  int _key7;
                  List<TileTollBuffType> _val8;
                  _key7 = iprot.ReadI32();
                  {
                    _val8 = new List<TileTollBuffType>();
                    Thrift.Protocol.TList _list9 = iprot.ReadListBegin();
                    for( int _i10 = 0; _i10 < _list9.Count; ++_i10)
                    {
                      TileTollBuffType _elem11;
                      // Enum cast with no range check; unnamed integers are stored as is.
                      _elem11 = (TileTollBuffType)iprot.ReadI32();
                      _val8.Add(_elem11);
                    }
                    iprot.ReadListEnd();
                  }
                  RemoveTileBuffMap[_key7] = _val8;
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CTileTollBuff");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (AddTileBuffMap != null && __isset.addTileBuffMap) {
        field.Name = "addTileBuffMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header declares I32 keys and Struct values with the dictionary's count, which must
          // match the entries written next.
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.Struct, AddTileBuffMap.Count));
          // Entries go out in dictionary enumeration order, and every value must be non-null for
          // its Write call.
          foreach (int _iter12 in AddTileBuffMap.Keys)
          {
            oprot.WriteI32(_iter12);
            AddTileBuffMap[_iter12].Write(oprot);
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (RemoveTileBuffMap != null && __isset.removeTileBuffMap) {
        field.Name = "removeTileBuffMap";
        field.Type = Thrift.Protocol.TType.Map;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteMapBegin(new Thrift.Protocol.TMap(Thrift.Protocol.TType.I32, Thrift.Protocol.TType.List, RemoveTileBuffMap.Count));
          foreach (int _iter13 in RemoveTileBuffMap.Keys)
          {
            oprot.WriteI32(_iter13);
            {
              // Each inner list gets its own header with an I32 element type and its own count,
              // followed by the elements cast to int.
              oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.I32, RemoveTileBuffMap[_iter13].Count));
              foreach (TileTollBuffType _iter14 in RemoveTileBuffMap[_iter13])
              {
                oprot.WriteI32((int)_iter14);
              }
              oprot.WriteListEnd();
            }
          }
          oprot.WriteMapEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CTileTollBuff(");
      __sb.Append("AddTileBuffMap: ");
      __sb.Append(AddTileBuffMap == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(AddTileBuffMap, __x => __x.ToString())) + "}");
      __sb.Append(",RemoveTileBuffMap: ");
      // Entries print as key-value pairs; for this map the value part shows the list's type name,
      // not its elements.
      __sb.Append(RemoveTileBuffMap == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(RemoveTileBuffMap, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Constant for this class, distinct from the others shown.
    /// </summary>
    public static int GetProtocolType() {
      return 100350;
    }

  }

}
