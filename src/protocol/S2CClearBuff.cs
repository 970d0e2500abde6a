/*
 * Describes a tile by index and a toll buff type as two I32 fields with IDs 1 and 2. The setters
 * raise flags in __isset, and Read assigns through them as matching fields arrive. Write emits
 * each field only while its flag is up. Both values are value types, so there are no null checks.
 * ToString prints both, and GetProtocolType returns a fixed number.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CClearBuff : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _tileIndex;
    private TileTollBuffType _buffType;

    public int TileIndex
    {
      get
      {
        return _tileIndex;
      }
      set
      {
        // Assigning a TileIndex, 0 included, marks field 1 for Write. No range check is made on
        // the index.
        __isset.tileIndex = true;
        this._tileIndex = value;
      }
    }

    public TileTollBuffType BuffType
    {
      get
      {
        return _buffType;
      }
      set
      {
        __isset.buffType = true;
        this._buffType = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool tileIndex;
      public bool buffType;
    }

    public S2CClearBuff() {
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
              // The raw 32-bit integer is stored as read, so negative values pass through
              // unchanged.
              TileIndex = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Both fields travel as I32, and only this one is cast. The cast accepts values
              // outside the named TileTollBuffType members.
              BuffType = (TileTollBuffType)iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CClearBuff");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Each field is gated only by its flag. For example, setting just TileIndex = 5 writes field
      // 1 and the stop marker, and a reader then has BuffType unflagged at its zero value.
      if (__isset.tileIndex) {
        field.Name = "tileIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TileIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.buffType) {
        field.Name = "buffType";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)BuffType);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CClearBuff(");
      __sb.Append("TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(",BuffType: ");
      __sb.Append(BuffType);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100368;
    }

  }

}
