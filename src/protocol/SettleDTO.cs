/*
 * Carries one player's settlement result through a Thrift protocol: index, rank, a win flag, and
 * cup, gold and experience amounts. Every setter raises its own __isset flag, and Write emits
 * exactly the flagged fields in id order 1 to 6. Read maps ids 1 to 6 to those fields through the
 * setters, requiring I32 for all but the win flag, which must be Bool. It skips anything else
 * until the stop marker.
 */
namespace protocol
{

  [System.Serializable]
  public class SettleDTO : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _playerIndex;
    private int _rank;
    private bool _win;
    private int _winCup;
    private int _winGold;
    private int _winExp;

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

    public int Rank
    {
      get
      {
        return _rank;
      }
      set
      {
        __isset.rank = true;
        this._rank = value;
      }
    }

    public bool Win
    {
      get
      {
        return _win;
      }
      set
      {
        __isset.win = true;
        this._win = value;
      }
    }

    public int WinCup
    {
      get
      {
        return _winCup;
      }
      set
      {
        __isset.winCup = true;
        this._winCup = value;
      }
    }

    public int WinGold
    {
      get
      {
        return _winGold;
      }
      set
      {
        __isset.winGold = true;
        this._winGold = value;
      }
    }

    public int WinExp
    {
      get
      {
        return _winExp;
      }
      set
      {
        __isset.winExp = true;
        this._winExp = value;
      }
    }


    /// <summary>
    /// Six flags, one per field. All fields are value types, so these flags alone decide what Write
    /// emits.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool playerIndex;
      public bool rank;
      public bool win;
      public bool winCup;
      public bool winGold;
      public bool winExp;
    }

    public SettleDTO() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      // Fields can arrive in any order or be absent. Absent ones keep this instance's prior value
      // and flag, since Read does not reset them.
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
              // Any int casts to PlayerEnum, even one with no named member.
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Rank = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.Bool) {
              // Field 3 must arrive as Bool. If it arrives as I32 instead, it is skipped and Win
              // stays unchanged.
              Win = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WinCup = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WinGold = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WinExp = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("SettleDTO");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Each block below tests only its flag. A field set to 0 or false is still written, while
      // one never assigned is omitted even though it reads as 0 or false.
      if (__isset.playerIndex) {
        field.Name = "playerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)PlayerIndex);
        oprot.WriteFieldEnd();
      }
      if (__isset.rank) {
        field.Name = "rank";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(Rank);
        oprot.WriteFieldEnd();
      }
      // Bool is written with WriteBool, matching the Bool check in Read so a round trip restores
      // Win.
      if (__isset.win) {
        field.Name = "win";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(Win);
        oprot.WriteFieldEnd();
      }
      if (__isset.winCup) {
        field.Name = "winCup";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WinCup);
        oprot.WriteFieldEnd();
      }
      if (__isset.winGold) {
        field.Name = "winGold";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WinGold);
        oprot.WriteFieldEnd();
      }
      if (__isset.winExp) {
        field.Name = "winExp";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WinExp);
        oprot.WriteFieldEnd();
      }
      // The stop marker ends the reader's loop, so it must come after the last field and before
      // WriteStructEnd.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// All six values print regardless of their flags; Win prints as True or False. For example:
    /// "SettleDTO(PlayerIndex: …,Rank: 1,Win: True,WinCup: 10,WinGold: 50,WinExp: 20)".
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("SettleDTO(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",Rank: ");
      __sb.Append(Rank);
      __sb.Append(",Win: ");
      __sb.Append(Win);
      __sb.Append(",WinCup: ");
      __sb.Append(WinCup);
      __sb.Append(",WinGold: ");
      __sb.Append(WinGold);
      __sb.Append(",WinExp: ");
      __sb.Append(WinExp);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
