/*
 * Moves two integer balances, gold and diamond, through a Thrift protocol. Each setter raises an
 * __isset flag, and Write emits only flagged values. Read decodes ids 1 and 2 as I32 through those
 * setters and skips any other id or wire type until the stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class SyncProperty : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _curGold;
    private int _curDiamond;

    public int CurGold
    {
      get
      {
        return _curGold;
      }
      set
      {
        __isset.curGold = true;
        this._curGold = value;
      }
    }

    public int CurDiamond
    {
      get
      {
        return _curDiamond;
      }
      set
      {
        __isset.curDiamond = true;
        this._curDiamond = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool curGold;
      public bool curDiamond;
    }

    public SyncProperty() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // ReadFieldBegin must run before each field; a Stop type returns no further fields and
        // ends the loop.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // A repeated id 1 overwrites CurGold with the later value.
              CurGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurDiamond = iprot.ReadI32();
            } else { 
              // A mismatched type for id 2 is consumed without touching CurDiamond or its flag.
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SyncProperty");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // A balance of 0 that was assigned is written; an unassigned balance is omitted even though
      // it reads as 0.
      if (__isset.curGold) {
        field.Name = "curGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurGold);
        oprot.WriteFieldEnd();
      }
      if (__isset.curDiamond) {
        field.Name = "curDiamond";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurDiamond);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Both balances print whether or not they were set, for example "SyncProperty(CurGold:
    /// 0,CurDiamond: 0)" on a fresh instance.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("SyncProperty(");
      __sb.Append("CurGold: ");
      __sb.Append(CurGold);
      __sb.Append(",CurDiamond: ");
      __sb.Append(CurDiamond);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100357;
    }

  }

}
