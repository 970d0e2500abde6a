/*
 * Moves one tile's state through a Thrift protocol: an owner player index, a set of build levels,
 * and a list of toll buffs. Setters raise __isset flags. Write emits flagged fields, dropping a
 * null set or list, and Read fills them through the setters until the stop marker. The build
 * levels travel as I32 values in a set frame. Each buff is a nested struct that reads and writes
 * itself on the same protocol, between the list's begin and end calls.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class TileDTO : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _ownerPlayerIndex;
    private THashSet<BuildLevel> _curLevelSet;
    private List<TileTollBuff> _buffList;

    public PlayerEnum OwnerPlayerIndex
    {
      get
      {
        return _ownerPlayerIndex;
      }
      set
      {
        __isset.ownerPlayerIndex = true;
        this._ownerPlayerIndex = value;
      }
    }

    public THashSet<BuildLevel> CurLevelSet
    {
      get
      {
        return _curLevelSet;
      }
      set
      {
        __isset.curLevelSet = true;
        this._curLevelSet = value;
      }
    }

    public List<TileTollBuff> BuffList
    {
      get
      {
        return _buffList;
      }
      set
      {
        __isset.buffList = true;
        this._buffList = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool ownerPlayerIndex;
      public bool curLevelSet;
      public bool buffList;
    }

    public TileDTO() {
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Any int casts to PlayerEnum without a range check.
              OwnerPlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                // A new set replaces any earlier one, so a repeated field 2 does not merge.
                CurLevelSet = new THashSet<BuildLevel>();
                Thrift.Protocol.TSet _set1 = iprot.ReadSetBegin();
                // The loop reads exactly the header's count, but THashSet drops duplicates. A
                // count of 3 carrying 1, 1 and 2 leaves two levels, and a later Write would then
                // declare a count of 2.
                for( int _i2 = 0; _i2 < _set1.Count; ++_i2)
                {
                  BuildLevel _elem3;
                  // Each I32 is cast to BuildLevel with no check that it names a member.
                  _elem3 = (BuildLevel)iprot.ReadI32();
                  CurLevelSet.Add(_elem3);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // A new list replaces any earlier one, and a count of 0 leaves an empty, flagged
                // list.
                BuffList = new List<TileTollBuff>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  TileTollBuff _elem6;
                  _elem6 = new TileTollBuff();
                  // The nested Read consumes the whole buff struct, including its own stop marker,
                  // before the next element starts.
                  _elem6.Read(iprot);
                  BuffList.Add(_elem6);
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

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("TileDTO");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.ownerPlayerIndex) {
        field.Name = "ownerPlayerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)OwnerPlayerIndex);
        oprot.WriteFieldEnd();
      }
      // A set marked but null is left out; an empty set is written as a header with count 0.
      if (CurLevelSet != null && __isset.curLevelSet) {
        field.Name = "curLevelSet";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header count is the set's Count, and the foreach writes that many values in the
          // set's enumeration order.
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.I32, CurLevelSet.Count));
          foreach (BuildLevel _iter7 in CurLevelSet)
          {
            oprot.WriteI32((int)_iter7);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (BuffList != null && __isset.buffList) {
        field.Name = "buffList";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // Elements are declared as Struct, matching the reader, which builds a TileTollBuff for
          // each.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, BuffList.Count));
          foreach (TileTollBuff _iter8 in BuffList)
          {
            _iter8.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("TileDTO(");
      __sb.Append("OwnerPlayerIndex: ");
      __sb.Append(OwnerPlayerIndex);
      __sb.Append(",CurLevelSet: ");
      // Null collections print as <null>. Otherwise each element's ToString is joined inside
      // braces, and buffs use their own ToString.
      __sb.Append(CurLevelSet == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(CurLevelSet, __x => __x.ToString())) + "}");
      __sb.Append(",BuffList: ");
      __sb.Append(BuffList == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(BuffList, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
