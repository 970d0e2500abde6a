/*
 * Carries a player index and a StartPointStatus, both required, and an optional integer TaxReward.
 * The required fields are plain auto-properties, checked by local flags in Read. The optional
 * field is backed by a private field whose setter raises __isset.taxReward. Write emits fields 1
 * and 2 unconditionally and field 3 only when that flag is set. Read assigns TaxReward through the
 * setter, so the flag survives a decode followed by a re-encode.
 */
namespace protocol
{
  /// <summary>
  /// S -> C 走到起点玩家选择
/// </summary>
[System.Serializable]
  public class S2CStepInStartPointChoice : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private int _taxReward;

  /// <summary>
  /// Holds the presence flag for TaxReward only. Nothing here clears it once it is raised.
  /// </summary>
  public Isset __isset;
  [System.Serializable]
  public struct Isset {
    public bool taxReward;
  }

    public S2CStepInStartPointChoice()
    {
    }

    /// <summary>
    /// Sets only the required fields, so TaxReward stays out of Write's output until it is
    /// assigned.
    /// </summary>
    public S2CStepInStartPointChoice(PlayerEnum playerIndex, StartPointStatus status) : this()
    {
      this.PlayerIndex = playerIndex;
      this.Status = status;
    }

    public static int GetProtocolType()
    {
      return 74270;
    }
    public PlayerEnum PlayerIndex { get; set;}

    public StartPointStatus Status { get; set;}

    /// <summary>
    /// Assigning 0 still counts as present. For example, TaxReward = 0 makes Write emit field 3
    /// with value 0, whereas leaving it unassigned omits field 3 entirely.
    /// </summary>
    public int TaxReward
    {
      get
      {
        return _taxReward;
      }
      set
      {
        __isset.taxReward = true;
        this._taxReward = value;
      }
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      bool isset_playerIndex = false;
      bool isset_status = false;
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
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
              isset_playerIndex = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.I32) {
              Status = (StartPointStatus)iprot.ReadI32();
              isset_status = true;
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              TaxReward = iprot.ReadI32();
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
      // Field 3 is not checked, so a message without it decodes successfully and TaxReward keeps
      // its earlier value.
      if (!isset_playerIndex)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
      if (!isset_status)
        throw new Thrift.Protocol.TProtocolException(Thrift.Protocol.TProtocolException.INVALID_DATA);
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CStepInStartPointChoice");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      field.Name = "playerIndex";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)PlayerIndex);
      oprot.WriteFieldEnd();
      field.Name = "status";
      field.Type = Thrift.Protocol.TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Status);
      oprot.WriteFieldEnd();
      if (__isset.taxReward) {
        field.Name = "taxReward";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(TaxReward);
        oprot.WriteFieldEnd();
      }
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CStepInStartPointChoice(");
      __sb.Append("PlayerIndex: ");
      __sb.Append(this.PlayerIndex);
      __sb.Append(",Status: ");
      __sb.Append(this.Status);
      // TaxReward is printed whether or not its flag is set, so an instance that never had it
      // assigned shows 0.
      __sb.Append(",TaxReward: ");
      __sb.Append(this.TaxReward);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
