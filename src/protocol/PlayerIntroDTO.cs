using System;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
  /// <summary>
  /// 对战双方的信息PB
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class PlayerIntroDTO : TAbstractBase, TBase
  {
    public PlayerIntroDTO() {
    }

    public PlayerIntroDTO(string userId, string nickName, string photoURL, PlayerEnum playerIndex, PlayerStatus status, string heroConfigId, bool isVip) : this() {
      this.UserId = userId;
      this.NickName = nickName;
      this.PhotoURL = photoURL;
      this.PlayerIndex = playerIndex;
      this.Status = status;
      this.HeroConfigId = heroConfigId;
      this.IsVip = isVip;
    }

    /// <summary>
    /// 用户ID
    /// </summary>
    public string UserId { get; set; }

    /// <summary>
    /// 昵称
    /// </summary>
    public string NickName { get; set; }

    /// <summary>
    /// 头像
    /// </summary>
    public string PhotoURL { get; set; }

    /// <summary>
    /// 选手下标,从0开始
    /// </summary>
    /// <summary>
    /// <seealso cref="PlayerEnum"/>
    /// </summary>
    public PlayerEnum PlayerIndex { get; set; }

    /// <summary>
    /// 对战方状态
    /// </summary>
    /// <summary>
    /// <seealso cref="PlayerStatus"/>
    /// </summary>
    public PlayerStatus Status { get; set; }

    /// <summary>
    /// 英雄配置ID
    /// </summary>
    public string HeroConfigId { get; set; }

    /// <summary>
    /// 是否VIP
    /// </summary>
    public bool IsVip { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_userId = false;
      bool isset_nickName = false;
      bool isset_photoURL = false;
      bool isset_playerIndex = false;
      bool isset_status = false;
      bool isset_heroConfigId = false;
      bool isset_isVip = false;
      TField field;
      iprot.ReadStructBegin();
      while (true)
      {
        field = iprot.ReadFieldBegin();
        if (field.Type == TType.Stop) { 
          break;
        }
        switch (field.ID)
        {
          case 1:
            if (field.Type == TType.String) {
              UserId = iprot.ReadString();
              isset_userId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 2:
            if (field.Type == TType.String) {
              NickName = iprot.ReadString();
              isset_nickName = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 3:
            if (field.Type == TType.String) {
              PhotoURL = iprot.ReadString();
              isset_photoURL = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 4:
            if (field.Type == TType.I32) {
              PlayerIndex = (PlayerEnum)iprot.ReadI32();
              isset_playerIndex = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.I32) {
              Status = (PlayerStatus)iprot.ReadI32();
              isset_status = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.String) {
              HeroConfigId = iprot.ReadString();
              isset_heroConfigId = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Bool) {
              IsVip = iprot.ReadBool();
              isset_isVip = true;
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
      if (!isset_userId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_nickName)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_photoURL)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_playerIndex)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_status)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_heroConfigId)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_isVip)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PlayerIntroDTO");
      oprot.WriteStructBegin(struc);
      TField field = new TField();
      field.Name = "userId";
      field.Type = TType.String;
      field.ID = 1;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(UserId);
      oprot.WriteFieldEnd();
      field.Name = "nickName";
      field.Type = TType.String;
      field.ID = 2;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(NickName);
      oprot.WriteFieldEnd();
      field.Name = "photoURL";
      field.Type = TType.String;
      field.ID = 3;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(PhotoURL);
      oprot.WriteFieldEnd();
      field.Name = "playerIndex";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)PlayerIndex);
      oprot.WriteFieldEnd();
      field.Name = "status";
      field.Type = TType.I32;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32((int)Status);
      oprot.WriteFieldEnd();
      field.Name = "heroConfigId";
      field.Type = TType.String;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      oprot.WriteString(HeroConfigId);
      oprot.WriteFieldEnd();
      field.Name = "isVip";
      field.Type = TType.Bool;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      oprot.WriteBool(IsVip);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PlayerIntroDTO(");
      __sb.Append("UserId: ");
      __sb.Append(UserId);
      __sb.Append(",NickName: ");
      __sb.Append(NickName);
      __sb.Append(",PhotoURL: ");
      __sb.Append(PhotoURL);
      __sb.Append(",PlayerIndex: ");
      __sb.Append(PlayerIndex);
      __sb.Append(",Status: ");
      __sb.Append(Status);
      __sb.Append(",HeroConfigId: ");
      __sb.Append(HeroConfigId);
      __sb.Append(",IsVip: ");
      __sb.Append(IsVip);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
