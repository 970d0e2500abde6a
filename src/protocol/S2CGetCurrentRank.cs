/*
 * Carries two 32-bit integers, Rank under field id 1 and Population under id 2, between objects
 * and a Thrift protocol. Setters flag each one in __isset, and Write sends only the flagged ones.
 * A message where only Rank was set therefore writes one field and then the stop marker. Read
 * takes the fields in whatever order they arrive and skips other ids or wire types.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CGetCurrentRank : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Zero both when it is unset and when zero was sent; __isset.rank separates the two cases.
    /// </summary>
    private int _rank;
    private int _population;

    public int Rank
    {
      get
      {
        return _rank;
      }
      set
      {
        // Sets the flag on every assignment, so assigning 0 still puts field 1 on the wire.
        __isset.rank = true;
        this._rank = value;
      }
    }

    public int Population
    {
      get
      {
        return _population;
      }
      set
      {
        __isset.population = true;
        this._population = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool rank;
      public bool population;
    }

    public S2CGetCurrentRank() {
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
              // Assigns through the setter, so a received value is flagged and would be written
              // again by Write.
              Rank = iprot.ReadI32();
            } else { 
              // A mismatched wire type is skipped, leaving Rank at its previous value.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Population = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CGetCurrentRank");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A field is left out only when its flag is false, whatever its value.
      if (__isset.rank) {
        field.Name = "rank";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Rank);
        oprot.WriteFieldEnd();
      }
      if (__isset.population) {
        field.Name = "population";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Population);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      // With Rank 3 and Population 120 this builds "S2CGetCurrentRank(Rank: 3,Population: 120)",
      // with no space after the comma.
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CGetCurrentRank(");
      __sb.Append("Rank: ");
      __sb.Append(Rank);
      __sb.Append(",Population: ");
      __sb.Append(Population);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      // Static constant for this class, available without an instance.
      return 100017;
    }

  }

}
