/*
 * Carries a response status, a string card identifier and a gold amount between objects and a
 * Thrift protocol, under field ids 1, 2 and 3. Setters flag fields in __isset. Write emits each
 * flagged field in id order, and drops the string when it is null even if it is flagged. Read
 * takes fields in whatever order the stream presents them, matches each one by id and wire type,
 * and skips mismatches. Absent values therefore keep their defaults with their flags unset.
 * Callers can test __isset to tell a zero gold amount that was sent from one that never arrived.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CGetChanceCard : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Defaults to the enum's zero value when the peer omits field 1. That case is distinguishable
    /// only through __isset.status.
    /// </summary>
    private ResponseCode _status;
    private string _cardConfigId;
    private int _curGold;

    public ResponseCode Status
    {
      get
      {
        return _status;
      }
      set
      {
        __isset.status = true;
        // Flags the field on every assignment, whatever the value.
        this._status = value;
      }
    }

    public string CardConfigId
    {
      get
      {
        return _cardConfigId;
      }
      set
      {
        __isset.cardConfigId = true;
        this._cardConfigId = value;
      }
    }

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


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool status;
      public bool cardConfigId;
      public bool curGold;
    }

    public S2CGetChanceCard() {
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
              // The cast does no range check, so a code outside ResponseCode's named members is
              // kept as a raw number.
              Status = (ResponseCode)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.String) {
              // The wire type is checked before ReadString. If a peer sends this id with another
              // type, CardConfigId stays null and unflagged.
              CardConfigId = iprot.ReadString();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CurGold = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CGetChanceCard");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      if (__isset.status) {
        field.Name = "status";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)Status);
        oprot.WriteFieldEnd();
      }
      // A null string is left out even when it is flagged, so the receiver sees field 2 as absent.
      if (CardConfigId != null && __isset.cardConfigId) {
        field.Name = "cardConfigId";
        field.Type = Thrift.Protocol.TType.String;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(CardConfigId);
        oprot.WriteFieldEnd();
      }
      // After CurGold = 0 the field goes out with the value 0. On a fresh object it is not written
      // at all.
      if (__isset.curGold) {
        field.Name = "curGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CurGold);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CGetChanceCard(");
      __sb.Append("Status: ");
      __sb.Append(Status);
      __sb.Append(",CardConfigId: ");
      // StringBuilder appends nothing for a null string, so an unset id reads as "CardConfigId:
      // ,CurGold: ...".
      __sb.Append(CardConfigId);
      __sb.Append(",CurGold: ");
      __sb.Append(CurGold);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      // Static constant identifying this class; no instance is needed to read it.
      return 100014;
    }

  }

}
