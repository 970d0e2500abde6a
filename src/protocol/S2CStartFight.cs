/*
 * Describes the start of a fight as a nested snapshot struct plus three int costs, carried as
 * Thrift fields 1 to 4. Each setter raises its own __isset flag. Write emits each int whenever its
 * flag is set, and the snapshot only when it is also non-null. Read accepts the fields in any
 * order, assigns them through the setters, and skips unknown IDs or mismatched wire types, so a
 * partial message leaves the missing costs at 0 with their flags false.
 */
namespace protocol
{

  [System.Serializable]
  public class S2CStartFight : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    private FightSnapshootDTO _snapshootDTO;
    private int _blueTicketCost;
    private int _redTicketCost;
    private int _createRoomTicketCost;

    public FightSnapshootDTO SnapshootDTO
    {
      get
      {
        return _snapshootDTO;
      }
      set
      {
        // Assigning null here still raises the flag, but Write leaves the snapshot out because it
        // also tests for null.
        __isset.snapshootDTO = true;
        this._snapshootDTO = value;
      }
    }

    public int BlueTicketCost
    {
      get
      {
        return _blueTicketCost;
      }
      set
      {
        // The three cost flags are separate, so any subset of costs can be sent. For example,
        // setting only RedTicketCost = 5 writes just fields 3 and the stop marker.
        __isset.blueTicketCost = true;
        this._blueTicketCost = value;
      }
    }

    public int RedTicketCost
    {
      get
      {
        return _redTicketCost;
      }
      set
      {
        __isset.redTicketCost = true;
        this._redTicketCost = value;
      }
    }

    public int CreateRoomTicketCost
    {
      get
      {
        return _createRoomTicketCost;
      }
      set
      {
        __isset.createRoomTicketCost = true;
        this._createRoomTicketCost = value;
      }
    }


    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool snapshootDTO;
      public bool blueTicketCost;
      public bool redTicketCost;
      public bool createRoomTicketCost;
    }

    public S2CStartFight() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      // Read neither resets __isset nor clears values, so decoding into a reused instance keeps
      // any cost the new stream omits.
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
            if (field.Type == Thrift.Protocol.TType.Struct) {
              // The new snapshot is assigned before it decodes itself, so the flag is set even if
              // that nested read fails.
              SnapshootDTO = new FightSnapshootDTO();
              SnapshootDTO.Read(iprot);
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            // Costs must arrive as I32; the same number encoded as I64 would be skipped and the
            // cost left unset.
            if (field.Type == Thrift.Protocol.TType.I32) {
              BlueTicketCost = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.I32) {
              RedTicketCost = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.I32) {
              CreateRoomTicketCost = iprot.ReadI32();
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
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("S2CStartFight");
      oprot.WriteStructBegin(struc);
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Field order here is 1 to 4, but Read does not rely on it, because it dispatches on each
      // field's ID.
      if (SnapshootDTO != null && __isset.snapshootDTO) {
        field.Name = "snapshootDTO";
        field.Type = Thrift.Protocol.TType.Struct;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        SnapshootDTO.Write(oprot);
        oprot.WriteFieldEnd();
      }
      if (__isset.blueTicketCost) {
        field.Name = "blueTicketCost";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(BlueTicketCost);
        oprot.WriteFieldEnd();
      }
      if (__isset.redTicketCost) {
        field.Name = "redTicketCost";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(RedTicketCost);
        oprot.WriteFieldEnd();
      }
      if (__isset.createRoomTicketCost) {
        field.Name = "createRoomTicketCost";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(CreateRoomTicketCost);
        oprot.WriteFieldEnd();
      }
      // The stop marker is what ends the reader's field loop; without it, decoding would run into
      // whatever bytes follow.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("S2CStartFight(");
      __sb.Append("SnapshootDTO: ");
      __sb.Append(SnapshootDTO== null ? "<null>" : SnapshootDTO.ToString());
      __sb.Append(",BlueTicketCost: ");
      // An unset cost prints as 0, indistinguishable in this text from an explicit zero.
      __sb.Append(BlueTicketCost);
      __sb.Append(",RedTicketCost: ");
      __sb.Append(RedTicketCost);
      __sb.Append(",CreateRoomTicketCost: ");
      __sb.Append(CreateRoomTicketCost);
      __sb.Append(")");
      return __sb.ToString();
    }

    public static int GetProtocolType() {
      return 100007;
    }

  }

}
