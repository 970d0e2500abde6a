/*
 * Carries one optional integer, TileIndex, through a Thrift protocol as I32 field 1. Presence is
 * tracked in __isset: the setter marks it, and Write sends the field only when it is marked. Read
 * sets the value through the setter when field 1 arrives as I32.
 */
namespace protocol
{

  [System.Serializable]
  public class C2SChanceDisasterChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _tileIndex;

    public int TileIndex
    {
      get
      {
        return _tileIndex;
      }
      set
      {
        // Once set, the flag stays true, because nothing in this class clears it; reassigning only
        // replaces the value.
        __isset.tileIndex = true;
        this._tileIndex = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool tileIndex;
    }

    public C2SChanceDisasterChoice() {
    }

    /// <summary>
    /// Read does not clear TileIndex first, so when field 1 is missing an instance keeps its
    /// earlier value and flag.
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
              TileIndex = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("C2SChanceDisasterChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Once flagged, negative and zero values are written like any other, because no range is
      // enforced on TileIndex.
      if (__isset.tileIndex) {
        field.Name = "tileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TileIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("C2SChanceDisasterChoice(");
      __sb.Append("TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100362;
    }

  }

}
