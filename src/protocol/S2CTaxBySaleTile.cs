/*
 * Carries a PlayerEnum, a set of integers and three further integers as Thrift fields 1 to 5.
 * Setters raise the matching __isset flags. Write sends flagged fields in ID order, encoding the
 * set as a count followed by that many I32 elements. Read rebuilds each field through the same
 * setters until the Stop marker. Unlike the scalars, the set field can be null, and Write sends it
 * only when it is both flagged and non-null.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class S2CTaxBySaleTile : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    /// <summary>
    /// Null until assigned or read; the getter returns this same instance, so changes made through
    /// it are what Write later sends.
    /// </summary>
    private THashSet<int> _tileIndexSet;
    private int _tax;
    private int _leftCash;
    private int _curAsset;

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

    public THashSet<int> TileIndexSet
    {
      get
      {
        return _tileIndexSet;
      }
      set
      {
        // Assigning null still raises the flag, yet Write then omits the field because it also
        // checks for null.
        __isset.tileIndexSet = true;
        this._tileIndexSet = value;
      }
    }

    public int Tax
    {
      get
      {
        return _tax;
      }
      set
      {
        __isset.tax = true;
        this._tax = value;
      }
    }

    public int LeftCash
    {
      get
      {
        return _leftCash;
      }
      set
      {
        __isset.leftCash = true;
        this._leftCash = value;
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
      public bool playerIndex;
      public bool tileIndexSet;
      public bool tax;
      public bool leftCash;
      public bool curAsset;
    }

    public S2CTaxBySaleTile() {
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
              // Any integer is accepted by the enum cast, including values with no named member.
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                // Each read replaces the set with a new one, so elements from an earlier value are
                // dropped rather than merged.
                TileIndexSet = new THashSet<int>();
                Thrift.Protocol.TSet _set1 = iprot.ReadSetBegin();
                // The loop runs exactly the count announced in the set header; for example, a
                // header of 3 consumes three I32 values before ReadSetEnd.
                for( int _i2 = 0; _i2 < _set1.Count; ++_i2)
                {
                  int _elem3;
                  _elem3 = iprot.ReadI32();
                  // Adding to a hash set drops repeats, so a header count of 3 holding 5, 5, 7
                  // leaves two elements.
                  TileIndexSet.Add(_elem3);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Tax = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LeftCash = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CTaxBySaleTile");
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
      if (TileIndexSet != null && __isset.tileIndexSet) {
        field.Name = "tileIndexSet";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header declares I32 elements so the reader knows how to decode each entry, and it
          // takes the count from the live set, which must not change while the loop below writes.
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.I32, TileIndexSet.Count));
          foreach (int _iter4 in TileIndexSet)
          {
            oprot.WriteI32(_iter4);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (__isset.tax) {
        field.Name = "tax";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Tax);
        oprot.WriteFieldEnd();
      }
      if (__isset.leftCash) {
        field.Name = "leftCash";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LeftCash);
        oprot.WriteFieldEnd();
      }
      if (__isset.curAsset) {
        field.Name = "curAsset";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurAsset);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CTaxBySaleTile(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",TileIndexSet: ");
      // A null set prints as <null>; otherwise elements are joined with commas inside braces, for
      // example {4, 9}, in the set's enumeration order.
      __sb.Append(TileIndexSet == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(TileIndexSet, __x => __x.ToString())) + "}");
      __sb.Append(",Tax: ");
      __sb.Append(Tax);
      __sb.Append(",LeftCash: ");
      __sb.Append(LeftCash);
      __sb.Append(",CurAsset: ");
      __sb.Append(CurAsset);
      __sb.Append(")");
      return __sb.ToString();
    }

    /// <summary>
    /// Constant for this class, distinct from the other classes' values shown.
    /// </summary>
    public static int GetProtocolType() {
      return 100348;
    }

  }

}
