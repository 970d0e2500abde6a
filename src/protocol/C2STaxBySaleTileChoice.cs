/*
 * Carries a set of integer tile indices through a Thrift protocol. Assigning TileIndexSet marks it
 * present in __isset. Write sends it as field 1 only when it is both non-null and marked. Read
 * rebuilds the set from a Thrift set of I32 values and skips any other field. ToString lists the
 * elements in braces, or prints <null>.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class C2STaxBySaleTileChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private THashSet<int> _tileIndexSet;

    public THashSet<int> TileIndexSet
    {
      get
      {
        return _tileIndexSet;
      }
      set
      {
        // The flag is set even when value is null; Write still omits the field in that case
        // because it also checks for null.
        __isset.tileIndexSet = true;
        this._tileIndexSet = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool tileIndexSet;
    }

    public C2STaxBySaleTileChoice() {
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
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                // A fresh set replaces any earlier one, so a second Read does not merge with old
                // elements, and assigning through the property marks the field present.
                TileIndexSet = new THashSet<int>();
                Thrift.Protocol.TSet _set1 = iprot.ReadSetBegin();
                for( int _i2 = 0; _i2 < _set1.Count; ++_i2)
                {
                  int _elem3;
                  _elem3 = iprot.ReadI32();
                  // Repeated values in the incoming stream collapse into one entry, because the
                  // target is a hash set.
                  TileIndexSet.Add(_elem3);
                }
                iprot.ReadSetEnd();
              }
            } else { 
              // A field 1 with any other wire type is skipped and leaves TileIndexSet as it was.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2STaxBySaleTileChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (TileIndexSet != null && __isset.tileIndexSet) {
        field.Name = "tileIndexSet";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The set header carries the element type and count, which tells the reader how many I32
          // values follow; for {3, 7} it writes type I32 and count 2, then the two integers.
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.I32, TileIndexSet.Count));
          foreach (int _iter4 in TileIndexSet)
          {
            oprot.WriteI32(_iter4);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2STaxBySaleTileChoice(");
      __sb.Append("TileIndexSet: ");
      __sb.Append(TileIndexSet == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(TileIndexSet, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100366;
    }

  }

}
