/*
 * Carries six Thrift fields: two PlayerEnum values, three ints and a set of BuildLevel values.
 * Setters record presence in __isset. Read decodes each field by ID through those setters, and
 * Write encodes only flagged fields; the set must also be non-null to be written. Enum values
 * travel as I32 in both directions, and the set is written with I32 elements and a size header
 * taken from its Count.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CBuild : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    private int _tileIndex;
    private int _costCash;
    /// <summary>
    /// Null until assigned or read; Read always builds a fresh set rather than adding to an
    /// existing one.
    /// </summary>
    private THashSet<BuildLevel> _buildLevelSet;
    private PlayerEnum _targetPlayerIndex;
    private int _targetCurAsset;

    public PlayerEnum PlayerIndex
    {
      get
      {
        return _playerIndex;
      }
      set
      {
        __isset.playerIndex = true;
        this._playerIndex = value;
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

    public int CostCash
    {
      get
      {
        return _costCash;
      }
      set
      {
        __isset.costCash = true;
        this._costCash = value;
      }
    }

    /// <summary>
    /// The setter flags the field even when given null, but Write also checks for null, so a null
    /// set is still left out.
    /// </summary>
    public THashSet<BuildLevel> BuildLevelSet
    {
      get
      {
        return _buildLevelSet;
      }
      set
      {
        __isset.buildLevelSet = true;
        this._buildLevelSet = value;
      }
    }

    public PlayerEnum TargetPlayerIndex
    {
      get
      {
        return _targetPlayerIndex;
      }
      set
      {
        __isset.targetPlayerIndex = true;
        this._targetPlayerIndex = value;
      }
    }

    public int TargetCurAsset
    {
      get
      {
        return _targetCurAsset;
      }
      set
      {
        __isset.targetCurAsset = true;
        this._targetCurAsset = value;
      }
    }


    /// <summary>
    /// All six flags start false; in this class only the setters change them.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool tileIndex;
      public bool costCash;
      public bool buildLevelSet;
      public bool targetPlayerIndex;
      public bool targetCurAsset;
    }

    public S2CBuild() {
    }

    /// <summary>
    /// Field IDs 1, 2, 3, 5 and 6 each expect I32, and field 4 expects a Set. A mismatched type or
    /// an unknown ID is skipped, leaving that property untouched.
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
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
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
            if (field.Type == Thrift.Protocol.TType.I32) {
              CostCash = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                // A new set replaces any earlier one, so a repeated field 4 keeps only the last
                // set read.
                BuildLevelSet = new THashSet<BuildLevel>();
                Thrift.Protocol.TSet _set1 = iprot.ReadSetBegin();
                // The loop runs for the element count in the set header; each element is read as
                // I32 and cast to BuildLevel.
                for( int _i2 = 0; _i2 < _set1.Count; ++_i2)
                {
                  BuildLevel _elem3;
                  _elem3 = (BuildLevel)iprot.ReadI32();
                  // Adding to a hash set collapses duplicates: a header count of 3 with elements
                  // 2, 2 and 5 leaves two entries.
                  BuildLevelSet.Add(_elem3);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetPlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TargetCurAsset = iprot.ReadI32();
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

    /// <summary>
    /// Fields go out in ID order 1 to 6 whenever flagged; Read matches on the IDs, not on their
    /// order.
    /// </summary>
    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CBuild");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.playerIndex) {
        field.Name = "playerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayerIndex);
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
      if (__isset.costCash) {
        field.Name = "costCash";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CostCash);
        oprot.WriteFieldEnd();
      }
      // The null check keeps a flagged but null set from reaching BuildLevelSet.Count; such a set
      // is simply omitted.
      if (BuildLevelSet != null && __isset.buildLevelSet) {
        field.Name = "buildLevelSet";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          // The header declares I32 elements and the current Count, so the foreach must write
          // exactly that many ints, which it does by casting each level back to int.
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.I32, BuildLevelSet.Count));
          foreach (BuildLevel _iter4 in BuildLevelSet)
          {
            oprot.WriteI32((int)_iter4);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.targetPlayerIndex) {
        field.Name = "targetPlayerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)TargetPlayerIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.targetCurAsset) {
        field.Name = "targetCurAsset";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TargetCurAsset);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Prints the set in braces as comma-separated level names, or &lt;null&gt;; unflagged scalar
    /// fields print their zero defaults.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CBuild(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(",CostCash: ");
      __sb.Append(CostCash);
      __sb.Append(",BuildLevelSet: ");
      __sb.Append(BuildLevelSet == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(BuildLevelSet, __x => __x.ToString())) + "}");
      __sb.Append(",TargetPlayerIndex: ");
      __sb.Append(TargetPlayerIndex);
      __sb.Append(",TargetCurAsset: ");
      __sb.Append(TargetCurAsset);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Fixed constant, distinct from the other classes in this group.
    /// </summary>
    public static int GetProtocolType() {
      return 100068;
    }

  }

}
