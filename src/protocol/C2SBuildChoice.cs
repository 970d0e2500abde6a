/*
 * Serializes an integer TileIndex and a set of BuildLevel values over a Thrift protocol as fields
 * 1 and 2. Each setter marks its field in __isset. Write emits only marked fields, and emits the
 * set only when it is also non-null, sending each BuildLevel as its I32 value. Read walks the
 * fields until the stop marker, assigns through the setters, and skips unknown IDs or mismatched
 * types.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  [System.Serializable]
  public class C2SBuildChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _tileIndex;
    /// <summary>
    /// Because this is a hash set, a BuildLevel value appears at most once, and duplicates arriving
    /// on the wire collapse into one entry.
    /// </summary>
    private THashSet<BuildLevel> _level;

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

    public THashSet<BuildLevel> Level
    {
      get
      {
        return _level;
      }
      set
      {
        __isset.level = true;
        this._level = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool tileIndex;
      public bool level;
    }

    public C2SBuildChoice() {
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
              TileIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.Set) {
              {
                // A fresh set replaces any earlier one, so levels from a previous Read are not
                // merged with these.
                Level = new THashSet<BuildLevel>();
                Thrift.Protocol.TSet _set1 = iprot.ReadSetBegin();
                for( int _i2 = 0; _i2 < _set1.Count; ++_i2)
                {
                  BuildLevel _elem3;
                  // The cast from int to the enum does not check the value, so a number with no
                  // named BuildLevel member is stored as it is.
                  _elem3 = (BuildLevel)iprot.ReadI32();
                  Level.Add(_elem3);
                }
                iprot.ReadSetEnd();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SBuildChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.tileIndex) {
        field.Name = "tileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TileIndex);
        oprot.WriteFieldEnd();
      }
      // Both checks matter. Assigning null still sets the flag, and the null test keeps Write from
      // reading Count on a null set; in that case field 2 is left out.
      if (Level != null && __isset.level) {
        field.Name = "level";
        field.Type = Thrift.Protocol.TType.Set;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // The header carries the element type and count before the elements. For example, a set
          // holding two levels writes a header with count 2, followed by two I32 values.
          oprot.WriteSetBegin(new Thrift.Protocol.TSet(Thrift.Protocol.TType.I32, Level.Count));
          foreach (BuildLevel _iter4 in Level)
          {
            oprot.WriteI32((int)_iter4);
          }
          oprot.WriteSetEnd();
        }
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SBuildChoice(");
      __sb.Append("TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(",Level: ");
      // Prints the set as {a, b} in enumeration order, which a hash set does not fix, or prints
      // <null> when there is no set.
      __sb.Append(Level == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(Level, __x => __x.ToString())) + "}");
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100030;
    }

  }

}
