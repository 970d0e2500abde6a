/*
 * Serializes a message of six required fields: two player enum values, each followed by an int
 * asset amount, plus a tile index and an event id string. Read accepts the fields in any order,
 * skips unknown IDs or mismatched types, and throws TProtocolException if any of the six is
 * missing. Write always emits all six in ID order 1 to 6, then a stop marker. Enums travel as
 * plain i32 numbers in both directions.
 */
using System;
using System.Text;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
  [Serializable]
  public class S2CChanceGiveBuilding : TAbstractBase, TBase {

    public S2CChanceGiveBuilding() {
    }

    /// <summary>
    /// Sets all six properties, so a following Write produces a message whose six required fields a
    /// reader will find. The parameterless constructor leaves EventID null and the other properties
    /// at zero or the enum's zero value.
    /// </summary>
    public S2CChanceGiveBuilding(PlayerEnum playerIndex, int playerCurAsset, int tileIndex, PlayerEnum targetIndex, int targetCurAsset, string eventID) : this() {
      this.PlayerIndex = playerIndex;
      this.PlayerCurAsset = playerCurAsset;
      this.TileIndex = tileIndex;
      this.TargetIndex = targetIndex;
      this.TargetCurAsset = targetCurAsset;
      this.EventID = eventID;
    }

    /// <summary>
    /// Returns a fixed number for this class; Read and Write do not use it.
    /// </summary>
    public static int GetProtocolType() {
      return 29917;
    }

    public PlayerEnum PlayerIndex { get; set; }

    public int PlayerCurAsset { get; set; }

    public int TileIndex { get; set; }

    public PlayerEnum TargetIndex { get; set; }

    public int TargetCurAsset { get; set; }

    public string EventID { get; set; }

    public void Read (TProtocol iprot)
    {
      // There is one flag per field. A field whose wire type is not the expected one is skipped
      // and leaves its flag false, so the read then fails.
      bool isset_playerIndex = false;
      bool isset_playerCurAsset = false;
      bool isset_tileIndex = false;
      bool isset_targetIndex = false;
      bool isset_targetCurAsset = false;
      bool isset_eventID = false;
      iprot.ReadStructBegin();
      while (true)
      {
        TField field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) {
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.I32) {
              // The cast does not check the number: an i32 with no matching PlayerEnum member is
              // stored as-is, so 7 becomes (PlayerEnum)7 whether or not a member has that value.
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
              isset_playerIndex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.I32) {
              PlayerCurAsset = iprot.ReadI32();
              isset_playerCurAsset = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.I32) {
              TileIndex = iprot.ReadI32();
              isset_tileIndex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              // TargetIndex gets the same unchecked cast as PlayerIndex.
              TargetIndex = (PlayerEnum)iprot.ReadI32();
              isset_targetIndex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              TargetCurAsset = iprot.ReadI32();
              isset_targetCurAsset = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              EventID = iprot.ReadString();
              isset_eventID = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          default: 
            TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
      // The checks run in field ID order and all throw the same INVALID_DATA, so the exception
      // does not say which field was missing. The object keeps whatever fields were read before
      // the throw.
      if (!isset_playerIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_playerCurAsset)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_tileIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_targetIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_targetCurAsset)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_eventID)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    /// <summary>
    /// Writes every field unconditionally, so a default-built instance still sends zeros for the
    /// ints. One TField object is reused, with its name, type and ID changed before each
    /// WriteFieldBegin.
    /// </summary>
    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("S2CChanceGiveBuilding");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "playerIndex";
      field.Type = TType.I32;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      // Casting back to int sends the enum's underlying number, matching the cast in Read.
      oprot.WriteI32((int)PlayerIndex);
      oprot.WriteFieldEnd();
      field.Name = "playerCurAsset";
      field.Type = TType.I32;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PlayerCurAsset);
      oprot.WriteFieldEnd();
      field.Name = "tileIndex";
      field.Type = TType.I32;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TileIndex);
      oprot.WriteFieldEnd();
      field.Name = "targetIndex";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)TargetIndex);
      oprot.WriteFieldEnd();
      field.Name = "targetCurAsset";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TargetCurAsset);
      oprot.WriteFieldEnd();
      field.Name = "eventID";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(EventID);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("S2CChanceGiveBuilding(");
      __sb.Append("PlayerIndex: ");
      // Enum values append their member name, or the bare number when no member matches.
      __sb.Append(PlayerIndex);
      __sb.Append(",PlayerCurAsset: ");
      __sb.Append(PlayerCurAsset);
      __sb.Append(",TileIndex: ");
      __sb.Append(TileIndex);
      __sb.Append(",TargetIndex: ");
      __sb.Append(TargetIndex);
      __sb.Append(",TargetCurAsset: ");
      __sb.Append(TargetCurAsset);
      __sb.Append(",EventID: ");
      __sb.Append(EventID);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
