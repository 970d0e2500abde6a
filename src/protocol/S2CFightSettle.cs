/*
 * Holds a settlement result: a required win multiplier, a required list of per-player SettleDTO
 * records, and an optional player index. Read rebuilds the list entry by entry through
 * SettleDTO.Read, and Write mirrors that through SettleDTO.Write. The __isset struct tracks the
 * optional field, and its flag is raised by the property setter. Write therefore includes field 3
 * only after caller code or Read has assigned MvpPlayerIndex.
 */
using System.Collections.Generic;
namespace protocol
{
  /// <summary>
  /// S -> C 战斗结算
/// </summary>
[System.Serializable]
  public class S2CFightSettle : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private PlayerEnum _mvpPlayerIndex;

  /// <summary>
  /// Holds the presence flag for the optional field. No code here clears it, so once set it stays
  /// set.
  /// </summary>
  public Isset __isset;
  [System.Serializable]
  public struct Isset {
    public bool mvpPlayerIndex;
  }

    public S2CFightSettle()
    {
    }

    public S2CFightSettle(int winFactor, List<SettleDTO> playersInfo) : this()
    {
      this.WinFactor = winFactor;
      this.PlayersInfo = playersInfo;
    }

    public static int GetProtocolType()
    {
      return 66957;
    }
    /// <summary>
    /// 赢取乘数，与执棋期乘数叠加
    /// </summary>
    public int WinFactor { get; set;}

    public List<SettleDTO> PlayersInfo { get; set;}

    /// <summary>
    /// Assigning any value, including the enum's default, marks the field present and causes Write
    /// to emit it.
    /// </summary>
    public PlayerEnum MvpPlayerIndex
    {
      get
      {
        return _mvpPlayerIndex;
      }
      set
      {
        __isset.mvpPlayerIndex = true;
        this._mvpPlayerIndex = value;
      }
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_winFactor = false;
      bool isset_playersInfo = false;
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
              WinFactor = iprot.ReadI32();
              isset_winFactor = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // A fresh list replaces any previous one, so if field 2 appears twice only the last
            // list's elements are kept.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                PlayersInfo = new List<SettleDTO>();
                Thrift.Protocol.TList _list144 = iprot.ReadListBegin();
                // The loop runs exactly the element count given in the list header. Each SettleDTO
                // reads its own fields from the shared stream before the next element starts.
                for( int _i145 = 0; _i145 < _list144.Count; ++_i145)
                {
                  SettleDTO _elem146 = new SettleDTO();
                  _elem146 = new SettleDTO();
                  _elem146.Read(iprot);
                  PlayersInfo.Add(_elem146);
                }
                iprot.ReadListEnd();
              }
              isset_playersInfo = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Field 3 is assigned through the setter, so a decoded message re-serializes with
              // the MVP field still present.
              MvpPlayerIndex = (PlayerEnum)iprot.ReadI32();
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
      // Only WinFactor and PlayersInfo are checked. A message without field 3 is still accepted,
      // and MvpPlayerIndex keeps its previous or default value.
      if (!isset_winFactor)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_playersInfo)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CFightSettle");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "winFactor";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(WinFactor);
      oprot.WriteFieldEnd();
      field.Name = "playersInfo";
      field.Type = Thrift.Protocol.TType.List;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      {
        // The header declares Struct elements and PlayersInfo.Count, so PlayersInfo must be
        // non-null at this point. An empty list writes a header with count 0 and no elements.
        oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, PlayersInfo.Count));
        foreach (SettleDTO _iter147 in PlayersInfo)
        {
          _iter147.Write(oprot);
        }
        oprot.WriteListEnd();
      }
      oprot.WriteFieldEnd();
      if (__isset.mvpPlayerIndex) {
        field.Name = "mvpPlayerIndex";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32((int)MvpPlayerIndex);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CFightSettle(");
      __sb.Append("WinFactor: ");
      __sb.Append(this.WinFactor);
      __sb.Append(",PlayersInfo: ");
      __sb.Append(this.PlayersInfo);
      __sb.Append(",MvpPlayerIndex: ");
      __sb.Append(this.MvpPlayerIndex);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
