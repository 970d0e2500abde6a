/*
 * Moves a record made of a PlayerEnum value, two integers and a set of BuildLevel values across a
 * Thrift protocol. Both enum kinds travel as I32 and are cast back on read. Setters raise __isset
 * flags. Read assigns through them, and Write sends only flagged fields, additionally requiring
 * the set to be non-null.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class DownGradeTileDTO : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Held as an enum in memory but sent on the wire as field 1 with type I32.
    /// </summary>
    private PlayerEnum _ownerIndex;
    private int _tileIndex;
    private THashSet<BuildLevel> _curLevelSet;
    private int _curAsset;

    public PlayerEnum OwnerIndex
    {
      get
      {
        return _ownerIndex;
      }
      set
      {
        __isset.ownerIndex = true;
        this._ownerIndex = value;
      }
    }

    public int TileIndex
    {
      get
      {
        return _tileIndex;
      }
      set
      {
        __isset.tileIndex = true;
        this._tileIndex = value;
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

    public int CurAsset
    {
      get
      {
        return _curAsset;
      }
      set
      {
        __isset.curAsset = true;
        this._curAsset = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool ownerIndex;
      public bool tileIndex;
      public bool curLevelSet;
      public bool curAsset;
    }

    public DownGradeTileDTO() {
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
              // The cast does not check the integer against PlayerEnum's declared members. An
              // unrecognised number from the peer is kept as an undeclared enum value rather than
              // rejected.
              OwnerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TileIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                // A new set replaces any previously held one, so reading never merges with old
                // members. Because a hash set ignores repeated adds, a wire set with count 3
                // holding 1, 1, 2 ends up with two members.
                CurLevelSet = new THashSet<BuildLevel>();
                Thrift.Protocol.TSet _set1 = iprot.ReadSetBegin();
                // The element count comes from the set header; there is no terminator, so exactly
                // that many I32 values are consumed.
                for( int _i2 = 0; _i2 < _set1.Count; ++_i2)
                {
                  BuildLevel _elem3;
                  // Each element is read as I32 and cast to BuildLevel unchecked, the same way as
                  // OwnerIndex.
                  _elem3 = (BuildLevel)iprot.ReadI32();
                  CurLevelSet.Add(_elem3);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurAsset = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("DownGradeTileDTO");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.ownerIndex) {
        field.Name = "ownerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)OwnerIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.tileIndex) {
        field.Name = "tileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TileIndex);
        oprot.WriteFieldEnd();
      }
      // Only the set, as the one reference-type field here, also needs a non-null check besides
      // its flag.
      if (CurLevelSet != null && __isset.curLevelSet) {
        field.Name = "curLevelSet";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          // The header declares I32 elements and the current Count. An empty non-null set is
          // therefore written with length zero, while a null set is left out entirely. Elements go
          // out in whatever order the set enumerates them.
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.I32, CurLevelSet.Count));
          foreach (BuildLevel _iter4 in CurLevelSet)
          {
            oprot.WriteI32((int)_iter4);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Written whenever flagged, including when the value is 0.
      if (__isset.curAsset) {
        field.Name = "curAsset";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurAsset);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("DownGradeTileDTO(");
      __sb.Append("OwnerIndex: ");
      __sb.Append(OwnerIndex);
      __sb.Append(",TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(",CurLevelSet: ");
      // Prints the members as "{a, b}" using each enum value's ToString, or "<null>" when no set
      // is held.
      __sb.Append(CurLevelSet == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(CurLevelSet, __x => __x.ToString())) + "}");
      __sb.Append(",CurAsset: ");
      __sb.Append(CurAsset);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
