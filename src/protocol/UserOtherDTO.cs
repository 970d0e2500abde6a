/*
 * Bundles a user's social and weekly data and moves it through a Thrift protocol as a struct with
 * field IDs 1 to 13. The data is friend, invitation, mail and clover mail lists, weekly cup, rank
 * and fight counters, and a reward-received flag. Four fields are lists of structs; the other nine
 * are ints or a bool. Each setter raises its __isset flag. Write walks the fields in ID order and
 * emits those whose flag is raised and, for lists, whose value is non-null. Read loops over field
 * headers until Stop, rebuilds each list from its header count, and skips unknown IDs and
 * mismatched types.
 */
using System.Collections.Generic;
using Thrift.Collections;

namespace protocol
{

  /// <summary>
  /// Marked Serializable along with its Isset struct, so .NET serialization carries the flags
  /// alongside the values.
  /// </summary>
  [System.Serializable]
  public class UserOtherDTO : Thrift.Protocol.TAbstractBase, Thrift.Protocol.TBase
  {
    /// <summary>
    /// Inside this class, these backing fields are changed only through the properties below, so
    /// every change raises the matching flag.
    /// </summary>
    private List<FriendUserInfoDTO> _friendInfos;
    private List<InvitationDTO> _invitations;
    private List<MailDTO> _mails;
    private List<CloverMailDTO> _cloverMail;
    private int _lastWeekRank;
    private int _lastWeekTotalCup;
    private int _weekCup;
    private int _weekSingleCup;
    private int _weekSingleFightNum;
    private int _weekSingleFightWin;
    private int _weekTeamFightNum;
    private int _weekTeamFightWin;
    private bool _hasReceivedReward;

    public List<FriendUserInfoDTO> FriendInfos
    {
      get
      {
        return _friendInfos;
      }
      set
      {
        // The setter stores the caller's list reference without copying. Assigning null still
        // marks the field as set, though Write then omits it.
        __isset.friendInfos = true;
        this._friendInfos = value;
      }
    }

    public List<InvitationDTO> Invitations
    {
      get
      {
        return _invitations;
      }
      set
      {
        __isset.invitations = true;
        this._invitations = value;
      }
    }

    public List<MailDTO> Mails
    {
      get
      {
        return _mails;
      }
      set
      {
        __isset.mails = true;
        this._mails = value;
      }
    }

    public List<CloverMailDTO> CloverMail
    {
      get
      {
        return _cloverMail;
      }
      set
      {
        __isset.cloverMail = true;
        this._cloverMail = value;
      }
    }

    public int LastWeekRank
    {
      get
      {
        return _lastWeekRank;
      }
      set
      {
        __isset.lastWeekRank = true;
        this._lastWeekRank = value;
      }
    }

    public int LastWeekTotalCup
    {
      get
      {
        return _lastWeekTotalCup;
      }
      set
      {
        __isset.lastWeekTotalCup = true;
        this._lastWeekTotalCup = value;
      }
    }

    public int WeekCup
    {
      get
      {
        return _weekCup;
      }
      set
      {
        __isset.weekCup = true;
        this._weekCup = value;
      }
    }

    public int WeekSingleCup
    {
      get
      {
        return _weekSingleCup;
      }
      set
      {
        __isset.weekSingleCup = true;
        this._weekSingleCup = value;
      }
    }

    public int WeekSingleFightNum
    {
      get
      {
        return _weekSingleFightNum;
      }
      set
      {
        __isset.weekSingleFightNum = true;
        this._weekSingleFightNum = value;
      }
    }

    public int WeekSingleFightWin
    {
      get
      {
        return _weekSingleFightWin;
      }
      set
      {
        __isset.weekSingleFightWin = true;
        this._weekSingleFightWin = value;
      }
    }

    public int WeekTeamFightNum
    {
      get
      {
        return _weekTeamFightNum;
      }
      set
      {
        __isset.weekTeamFightNum = true;
        this._weekTeamFightNum = value;
      }
    }

    public int WeekTeamFightWin
    {
      get
      {
        return _weekTeamFightWin;
      }
      set
      {
        __isset.weekTeamFightWin = true;
        this._weekTeamFightWin = value;
      }
    }

    public bool HasReceivedReward
    {
      get
      {
        return _hasReceivedReward;
      }
      set
      {
        __isset.hasReceivedReward = true;
        this._hasReceivedReward = value;
      }
    }


    /// <summary>
    /// Thirteen flags, one per field. Clearing a flag by hand drops that field from the next Write
    /// without touching its value.
    /// </summary>
    public Isset __isset;
    [System.Serializable]
    public struct Isset {
      public bool friendInfos;
      public bool invitations;
      public bool mails;
      public bool cloverMail;
      public bool lastWeekRank;
      public bool lastWeekTotalCup;
      public bool weekCup;
      public bool weekSingleCup;
      public bool weekSingleFightNum;
      public bool weekSingleFightWin;
      public bool weekTeamFightNum;
      public bool weekTeamFightWin;
      public bool hasReceivedReward;
    }

    public UserOtherDTO() {
    }

    public void Read (Thrift.Protocol.TProtocol iprot)
    {
      iprot.ReadStructBegin();
      while (true)
      {
        // Each pass reads one field header; the loop handles fields in whatever order they arrive
        // until a Stop header.
        Thrift.Protocol.TField field = iprot.ReadFieldBegin();
        if (field.Type == Thrift.Protocol.TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            // All four list cases share one shape: require a List wire type, build a fresh list,
            // read the header count, then read that many elements.
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // The new list replaces anything from an earlier Read, so a reused instance does
                // not accumulate friends across reads.
                FriendInfos = new List<FriendUserInfoDTO>();
                // The header count drives the loop. A count of 3 reads three FriendUserInfoDTO
                // structs in sequence; 0 leaves an empty list with its flag set.
                Thrift.Protocol.TList _list1 = iprot.ReadListBegin();
                for( int _i2 = 0; _i2 < _list1.Count; ++_i2)
                {
                  FriendUserInfoDTO _elem3;
                  _elem3 = new FriendUserInfoDTO();
                  // The element reads itself from the shared protocol, and the next iteration
                  // continues from wherever that Read stops.
                  _elem3.Read(iprot);
                  FriendInfos.Add(_elem3);
                }
                // ReadListEnd pairs with ReadListBegin and must run before ReadFieldEnd below.
                iprot.ReadListEnd();
              }
            } else { 
              // A field 1 sent with any type other than List is consumed whole, and FriendInfos
              // keeps its previous value and flag.
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Same decoding as field 1, into a new list of InvitationDTO.
                Invitations = new List<InvitationDTO>();
                Thrift.Protocol.TList _list4 = iprot.ReadListBegin();
                for( int _i5 = 0; _i5 < _list4.Count; ++_i5)
                {
                  InvitationDTO _elem6;
                  _elem6 = new InvitationDTO();
                  _elem6.Read(iprot);
                  Invitations.Add(_elem6);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                // Mails and, below, CloverMail use the same list decoding, each into its own
                // element type.
                Mails = new List<MailDTO>();
                Thrift.Protocol.TList _list7 = iprot.ReadListBegin();
                for( int _i8 = 0; _i8 < _list7.Count; ++_i8)
                {
                  MailDTO _elem9;
                  _elem9 = new MailDTO();
                  _elem9.Read(iprot);
                  Mails.Add(_elem9);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == Thrift.Protocol.TType.List) {
              {
                CloverMail = new List<CloverMailDTO>();
                Thrift.Protocol.TList _list10 = iprot.ReadListBegin();
                for( int _i11 = 0; _i11 < _list10.Count; ++_i11)
                {
                  CloverMailDTO _elem12;
                  _elem12 = new CloverMailDTO();
                  _elem12.Read(iprot);
                  CloverMail.Add(_elem12);
                }
                iprot.ReadListEnd();
              }
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            // IDs 5 to 12 are 32-bit ints taken as sent, with no range check, so 0 or negative
            // ranks pass through.
            if (field.Type == Thrift.Protocol.TType.I32) {
              LastWeekRank = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == Thrift.Protocol.TType.I32) {
              LastWeekTotalCup = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WeekCup = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WeekSingleCup = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WeekSingleFightNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == Thrift.Protocol.TType.I32) {
              // Win and fight counts arrive as separate fields, and nothing here checks one
              // against the other.
              WeekSingleFightWin = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WeekTeamFightNum = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == Thrift.Protocol.TType.I32) {
              WeekTeamFightWin = iprot.ReadI32();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            // The only bool field. A false value still raises the flag, so Write sends it back.
            if (field.Type == Thrift.Protocol.TType.Bool) {
              HasReceivedReward = iprot.ReadBool();
            } else { 
              Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          // Any ID outside 1 to 13 is skipped, so extra fields in the input do not stop the read.
          default: 
            Thrift.Protocol.TProtocolUtil.Skip(iprot, field.Type);
            break;
        }
        // Runs after every case, skipped fields included, to close the header opened at the top of
        // the loop.
        iprot.ReadFieldEnd();
      }
      iprot.ReadStructEnd();
    }

    public void Write(Thrift.Protocol.TProtocol oprot) {
      Thrift.Protocol.TStruct struc = new Thrift.Protocol.TStruct("UserOtherDTO");
      oprot.WriteStructBegin(struc);
      // One TField is reused across all thirteen branches, each resetting Name, Type and ID before
      // WriteFieldBegin.
      Thrift.Protocol.TField field = new Thrift.Protocol.TField();
      // Lists need both a non-null value and a raised flag. An empty list still writes a header
      // with count 0.
      if (FriendInfos != null && __isset.friendInfos) {
        field.Name = "friendInfos";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 1;
        oprot.WriteFieldBegin(field);
        {
          // The header states Struct elements and FriendInfos.Count before the loop writes them,
          // so the list must not change size while Write runs.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, FriendInfos.Count));
          foreach (FriendUserInfoDTO _iter13 in FriendInfos)
          {
            // Each element writes its own struct. A null entry throws here, so lists must hold
            // only non-null elements.
            _iter13.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Invitations != null && __isset.invitations) {
        field.Name = "invitations";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 2;
        oprot.WriteFieldBegin(field);
        {
          // Invitations, Mails and CloverMail are written the same way, under IDs 2, 3 and 4 with
          // their own element counts.
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Invitations.Count));
          foreach (InvitationDTO _iter14 in Invitations)
          {
            _iter14.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (Mails != null && __isset.mails) {
        field.Name = "mails";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 3;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, Mails.Count));
          foreach (MailDTO _iter15 in Mails)
          {
            _iter15.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      if (CloverMail != null && __isset.cloverMail) {
        field.Name = "cloverMail";
        field.Type = Thrift.Protocol.TType.List;
        field.ID = 4;
        oprot.WriteFieldBegin(field);
        {
          oprot.WriteListBegin(new Thrift.Protocol.TList(Thrift.Protocol.TType.Struct, CloverMail.Count));
          foreach (CloverMailDTO _iter16 in CloverMail)
          {
            _iter16.Write(oprot);
          }
          oprot.WriteListEnd();
        }
        oprot.WriteFieldEnd();
      }
      // Ints and the bool are gated only by their flags. LastWeekRank = 0 is written once
      // assigned, while an unassigned field is left out even though it reads as 0.
      if (__isset.lastWeekRank) {
        field.Name = "lastWeekRank";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 5;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LastWeekRank);
        oprot.WriteFieldEnd();
      }
      if (__isset.lastWeekTotalCup) {
        field.Name = "lastWeekTotalCup";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 6;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(LastWeekTotalCup);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekCup) {
        field.Name = "weekCup";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 7;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekCup);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekSingleCup) {
        field.Name = "weekSingleCup";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 8;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekSingleCup);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekSingleFightNum) {
        field.Name = "weekSingleFightNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 9;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekSingleFightNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekSingleFightWin) {
        field.Name = "weekSingleFightWin";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 10;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekSingleFightWin);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekTeamFightNum) {
        field.Name = "weekTeamFightNum";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 11;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekTeamFightNum);
        oprot.WriteFieldEnd();
      }
      if (__isset.weekTeamFightWin) {
        field.Name = "weekTeamFightWin";
        field.Type = Thrift.Protocol.TType.I32;
        field.ID = 12;
        oprot.WriteFieldBegin(field);
        oprot.WriteI32(WeekTeamFightWin);
        oprot.WriteFieldEnd();
      }
      // Written as a Thrift Bool, matching the Bool type Read requires for ID 13.
      if (__isset.hasReceivedReward) {
        field.Name = "hasReceivedReward";
        field.Type = Thrift.Protocol.TType.Bool;
        field.ID = 13;
        oprot.WriteFieldBegin(field);
        oprot.WriteBool(HasReceivedReward);
        oprot.WriteFieldEnd();
      }
      // The Stop marker ends the field sequence that Read loops over and is written even if no
      // field was emitted.
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    /// <summary>
    /// Lists every field whether or not its flag is set, so unset counters print as 0 and
    /// HasReceivedReward as False.
    /// </summary>
    public override string ToString() {
      System.Text.StringBuilder __sb = new System.Text.StringBuilder("UserOtherDTO(");
      __sb.Append("FriendInfos: ");
      // A null list prints as <null>; otherwise each element's ToString is joined by a comma and
      // space inside braces, giving {} for an empty list.
      __sb.Append(FriendInfos == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(FriendInfos, __x => __x.ToString())) + "}");
      __sb.Append(",Invitations: ");
      __sb.Append(Invitations == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(Invitations, __x => __x.ToString())) + "}");
      __sb.Append(",Mails: ");
      __sb.Append(Mails == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(Mails, __x => __x.ToString())) + "}");
      __sb.Append(",CloverMail: ");
      __sb.Append(CloverMail == null ? "<null>" : "{" + string.Join(", ", System.Linq.Enumerable.Select(CloverMail, __x => __x.ToString())) + "}");
      __sb.Append(",LastWeekRank: ");
      __sb.Append(LastWeekRank);
      __sb.Append(",LastWeekTotalCup: ");
      __sb.Append(LastWeekTotalCup);
      __sb.Append(",WeekCup: ");
      __sb.Append(WeekCup);
      __sb.Append(",WeekSingleCup: ");
      __sb.Append(WeekSingleCup);
      __sb.Append(",WeekSingleFightNum: ");
      __sb.Append(WeekSingleFightNum);
      __sb.Append(",WeekSingleFightWin: ");
      __sb.Append(WeekSingleFightWin);
      __sb.Append(",WeekTeamFightNum: ");
      __sb.Append(WeekTeamFightNum);
      __sb.Append(",WeekTeamFightWin: ");
      __sb.Append(WeekTeamFightWin);
      __sb.Append(",HasReceivedReward: ");
      __sb.Append(HasReceivedReward);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
