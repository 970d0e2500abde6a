using System;
using System.Collections.Generic;
using System.Text;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Transport;

namespace protocol
{
  /// <summary>
  /// 对战结果PB
  /// </summary>
  #if !SILVERLIGHT
  [Serializable]
  #endif
  public class PlayerFightDTO : TAbstractBase, TBase
  {
    private string _chanceCardId;

    public Isset __isset;
    #if !SILVERLIGHT
    [Serializable]
    #endif
    public struct Isset {
      public bool chanceCardId;
    }

    public PlayerFightDTO() {
    }

    public PlayerFightDTO(string userId, string nickName, string photoURL, int gold, DiceDTO dice, HeroDTO hero, Dictionary<int, ItemDTO> position2itemMap, int userLevel, int recentWL, int totalCharge, int dynamicalTotalCharge, int playerCredit, int recentLostTimes, double friendCoin, int diamond, int exp, int createRoomTicketNum, int blueTicketNum, int redTicketNum, int cloverNum, int maxCup, Dictionary<string, double> albumAndTaskAttr, int fightWinDiamond) : this() {
      this.UserId = userId;
      this.NickName = nickName;
      this.PhotoURL = photoURL;
      this.Gold = gold;
      this.Dice = dice;
      this.Hero = hero;
      this.Position2itemMap = position2itemMap;
      this.UserLevel = userLevel;
      this.RecentWL = recentWL;
      this.TotalCharge = totalCharge;
      this.DynamicalTotalCharge = dynamicalTotalCharge;
      this.PlayerCredit = playerCredit;
      this.RecentLostTimes = recentLostTimes;
      this.FriendCoin = friendCoin;
      this.Diamond = diamond;
      this.Exp = exp;
      this.CreateRoomTicketNum = createRoomTicketNum;
      this.BlueTicketNum = blueTicketNum;
      this.RedTicketNum = redTicketNum;
      this.CloverNum = cloverNum;
      this.MaxCup = maxCup;
      this.AlbumAndTaskAttr = albumAndTaskAttr;
      this.FightWinDiamond = fightWinDiamond;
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
    /// 身上的金币数
    /// </summary>
    public int Gold { get; set; }

    /// <summary>
    /// 正在使用的骰子
    /// </summary>
    public DiceDTO Dice { get; set; }

    /// <summary>
    /// 正在使用的英雄
    /// </summary>
    public HeroDTO Hero { get; set; }

    /// <summary>
    /// 移动道具列表,key=位置,value=道具对象,0表示没有对应的位置,最多六个
    /// </summary>
    public Dictionary<int, ItemDTO> Position2itemMap { get; set; }

    /// <summary>
    /// 用户等级
    /// </summary>
    public int UserLevel { get; set; }

    /// <summary>
    /// 网络数据
    /// </summary>
    public int RecentWL { get; set; }

    /// <summary>
    /// 网络数据
    /// </summary>
    public int TotalCharge { get; set; }

    /// <summary>
    /// 网络数据
    /// </summary>
    public int DynamicalTotalCharge { get; set; }

    /// <summary>
    /// 网络数据
    /// </summary>
    public int PlayerCredit { get; set; }

    /// <summary>
    /// 网络数据
    /// </summary>
    public int RecentLostTimes { get; set; }

    /// <summary>
    /// 网络数据
    /// </summary>
    public double FriendCoin { get; set; }

    /// <summary>
    /// 钻石
    /// </summary>
    public int Diamond { get; set; }

    /// <summary>
    /// 经验
    /// </summary>
    public int Exp { get; set; }

    /// <summary>
    /// 创建房间的房券数量
    /// </summary>
    public int CreateRoomTicketNum { get; set; }

    /// <summary>
    /// 蓝券
    /// </summary>
    public int BlueTicketNum { get; set; }

    /// <summary>
    /// 红券
    /// </summary>
    public int RedTicketNum { get; set; }

    /// <summary>
    /// 幸运草，大于0表示双倍收益
    /// </summary>
    public int CloverNum { get; set; }

    /// <summary>
    /// 正在使用的机会牌ID
    /// 
    /// <seealso cref="protocol.PlayerFightDTO.Isset.chanceCardId"/>
    /// </summary>
    public string ChanceCardId
    {
      get
      {
        return _chanceCardId;
      }
      set
      {
        __isset.chanceCardId = true;
        this._chanceCardId = value;
      }
    }

    /// <summary>
    /// 最大的塔杯
    /// </summary>
    public int MaxCup { get; set; }

    /// <summary>
    /// 相册或者任务属性的加成
    /// </summary>
    public Dictionary<string, double> AlbumAndTaskAttr { get; set; }

    /// <summary>
    /// 极速赢钱相关属性加成
    /// </summary>
    public int FightWinDiamond { get; set; }

    public void Read (TProtocol iprot)
    {
      bool isset_userId = false;
      bool isset_nickName = false;
      bool isset_photoURL = false;
      bool isset_gold = false;
      bool isset_dice = false;
      bool isset_hero = false;
      bool isset_position2itemMap = false;
      bool isset_userLevel = false;
      bool isset_recentWL = false;
      bool isset_totalCharge = false;
      bool isset_dynamicalTotalCharge = false;
      bool isset_playerCredit = false;
      bool isset_recentLostTimes = false;
      bool isset_friendCoin = false;
      bool isset_diamond = false;
      bool isset_exp = false;
      bool isset_createRoomTicketNum = false;
      bool isset_blueTicketNum = false;
      bool isset_redTicketNum = false;
      bool isset_cloverNum = false;
      bool isset_maxCup = false;
      bool isset_albumAndTaskAttr = false;
      bool isset_fightWinDiamond = false;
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
              Gold = iprot.ReadI32();
              isset_gold = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 5:
            if (field.Type == TType.Struct) {
              Dice = new DiceDTO();
              Dice.Read(iprot);
              isset_dice = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 6:
            if (field.Type == TType.Struct) {
              Hero = new HeroDTO();
              Hero.Read(iprot);
              isset_hero = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 7:
            if (field.Type == TType.Map) {
              {
                Position2itemMap = new Dictionary<int, ItemDTO>();
                TMap _map26 = iprot.ReadMapBegin();
                for( int _i27 = 0; _i27 < _map26.Count; ++_i27)
                {
                  int _key28;
                  ItemDTO _val29;
                  _key28 = iprot.ReadI32();
                  _val29 = new ItemDTO();
                  _val29.Read(iprot);
                  Position2itemMap[_key28] = _val29;
                }
                iprot.ReadMapEnd();
              }
              isset_position2itemMap = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 8:
            if (field.Type == TType.I32) {
              UserLevel = iprot.ReadI32();
              isset_userLevel = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 9:
            if (field.Type == TType.I32) {
              RecentWL = iprot.ReadI32();
              isset_recentWL = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 10:
            if (field.Type == TType.I32) {
              TotalCharge = iprot.ReadI32();
              isset_totalCharge = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 11:
            if (field.Type == TType.I32) {
              DynamicalTotalCharge = iprot.ReadI32();
              isset_dynamicalTotalCharge = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 12:
            if (field.Type == TType.I32) {
              PlayerCredit = iprot.ReadI32();
              isset_playerCredit = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 13:
            if (field.Type == TType.I32) {
              RecentLostTimes = iprot.ReadI32();
              isset_recentLostTimes = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 14:
            if (field.Type == TType.Double) {
              FriendCoin = iprot.ReadDouble();
              isset_friendCoin = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 15:
            if (field.Type == TType.I32) {
              Diamond = iprot.ReadI32();
              isset_diamond = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 16:
            if (field.Type == TType.I32) {
              Exp = iprot.ReadI32();
              isset_exp = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 17:
            if (field.Type == TType.I32) {
              CreateRoomTicketNum = iprot.ReadI32();
              isset_createRoomTicketNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 18:
            if (field.Type == TType.I32) {
              BlueTicketNum = iprot.ReadI32();
              isset_blueTicketNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 19:
            if (field.Type == TType.I32) {
              RedTicketNum = iprot.ReadI32();
              isset_redTicketNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 20:
            if (field.Type == TType.I32) {
              CloverNum = iprot.ReadI32();
              isset_cloverNum = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 21:
            if (field.Type == TType.String) {
              ChanceCardId = iprot.ReadString();
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 22:
            if (field.Type == TType.I32) {
              MaxCup = iprot.ReadI32();
              isset_maxCup = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 23:
            if (field.Type == TType.Map) {
              {
                AlbumAndTaskAttr = new Dictionary<string, double>();
                TMap _map30 = iprot.ReadMapBegin();
                for( int _i31 = 0; _i31 < _map30.Count; ++_i31)
                {
                  string _key32;
                  double _val33;
                  _key32 = iprot.ReadString();
                  _val33 = iprot.ReadDouble();
                  AlbumAndTaskAttr[_key32] = _val33;
                }
                iprot.ReadMapEnd();
              }
              isset_albumAndTaskAttr = true;
            } else { 
              TProtocolUtil.Skip(iprot, field.Type);
            }
            break;
          case 24:
            if (field.Type == TType.I32) {
              FightWinDiamond = iprot.ReadI32();
              isset_fightWinDiamond = true;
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
      if (!isset_gold)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_dice)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_hero)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_position2itemMap)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_userLevel)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_recentWL)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_totalCharge)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_dynamicalTotalCharge)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_playerCredit)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_recentLostTimes)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_friendCoin)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_diamond)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_exp)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_createRoomTicketNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_blueTicketNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_redTicketNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_cloverNum)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_maxCup)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_albumAndTaskAttr)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
      if (!isset_fightWinDiamond)
        throw new TProtocolException(TProtocolException.INVALID_DATA);
    }

    public void Write(TProtocol oprot) {
      TStruct struc = new TStruct("PlayerFightDTO");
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
      field.Name = "gold";
      field.Type = TType.I32;
      field.ID = 4;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Gold);
      oprot.WriteFieldEnd();
      field.Name = "dice";
      field.Type = TType.Struct;
      field.ID = 5;
      oprot.WriteFieldBegin(field);
      Dice.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "hero";
      field.Type = TType.Struct;
      field.ID = 6;
      oprot.WriteFieldBegin(field);
      Hero.Write(oprot);
      oprot.WriteFieldEnd();
      field.Name = "position2itemMap";
      field.Type = TType.Map;
      field.ID = 7;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteMapBegin(new TMap(TType.I32, TType.Struct, Position2itemMap.Count));
        foreach (int _iter34 in Position2itemMap.Keys)
        {
          oprot.WriteI32(_iter34);
          Position2itemMap[_iter34].Write(oprot);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "userLevel";
      field.Type = TType.I32;
      field.ID = 8;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(UserLevel);
      oprot.WriteFieldEnd();
      field.Name = "recentWL";
      field.Type = TType.I32;
      field.ID = 9;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RecentWL);
      oprot.WriteFieldEnd();
      field.Name = "totalCharge";
      field.Type = TType.I32;
      field.ID = 10;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(TotalCharge);
      oprot.WriteFieldEnd();
      field.Name = "dynamicalTotalCharge";
      field.Type = TType.I32;
      field.ID = 11;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(DynamicalTotalCharge);
      oprot.WriteFieldEnd();
      field.Name = "playerCredit";
      field.Type = TType.I32;
      field.ID = 12;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(PlayerCredit);
      oprot.WriteFieldEnd();
      field.Name = "recentLostTimes";
      field.Type = TType.I32;
      field.ID = 13;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RecentLostTimes);
      oprot.WriteFieldEnd();
      field.Name = "friendCoin";
      field.Type = TType.Double;
      field.ID = 14;
      oprot.WriteFieldBegin(field);
      oprot.WriteDouble(FriendCoin);
      oprot.WriteFieldEnd();
      field.Name = "diamond";
      field.Type = TType.I32;
      field.ID = 15;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Diamond);
      oprot.WriteFieldEnd();
      field.Name = "exp";
      field.Type = TType.I32;
      field.ID = 16;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(Exp);
      oprot.WriteFieldEnd();
      field.Name = "createRoomTicketNum";
      field.Type = TType.I32;
      field.ID = 17;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CreateRoomTicketNum);
      oprot.WriteFieldEnd();
      field.Name = "blueTicketNum";
      field.Type = TType.I32;
      field.ID = 18;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(BlueTicketNum);
      oprot.WriteFieldEnd();
      field.Name = "redTicketNum";
      field.Type = TType.I32;
      field.ID = 19;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(RedTicketNum);
      oprot.WriteFieldEnd();
      field.Name = "cloverNum";
      field.Type = TType.I32;
      field.ID = 20;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(CloverNum);
      oprot.WriteFieldEnd();
      if (ChanceCardId != null && __isset.chanceCardId) {
        field.Name = "chanceCardId";
        field.Type = TType.String;
        field.ID = 21;
        oprot.WriteFieldBegin(field);
        oprot.WriteString(ChanceCardId);
        oprot.WriteFieldEnd();
      }
      field.Name = "maxCup";
      field.Type = TType.I32;
      field.ID = 22;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(MaxCup);
      oprot.WriteFieldEnd();
      field.Name = "albumAndTaskAttr";
      field.Type = TType.Map;
      field.ID = 23;
      oprot.WriteFieldBegin(field);
      {
        oprot.WriteMapBegin(new TMap(TType.String, TType.Double, AlbumAndTaskAttr.Count));
        foreach (string _iter35 in AlbumAndTaskAttr.Keys)
        {
          oprot.WriteString(_iter35);
          oprot.WriteDouble(AlbumAndTaskAttr[_iter35]);
        }
        oprot.WriteMapEnd();
      }
      oprot.WriteFieldEnd();
      field.Name = "fightWinDiamond";
      field.Type = TType.I32;
      field.ID = 24;
      oprot.WriteFieldBegin(field);
      oprot.WriteI32(FightWinDiamond);
      oprot.WriteFieldEnd();
      oprot.WriteFieldStop();
      oprot.WriteStructEnd();
    }

    public override string ToString() {
      StringBuilder __sb = new StringBuilder("PlayerFightDTO(");
      __sb.Append("UserId: ");
      __sb.Append(UserId);
      __sb.Append(",NickName: ");
      __sb.Append(NickName);
      __sb.Append(",PhotoURL: ");
      __sb.Append(PhotoURL);
      __sb.Append(",Gold: ");
      __sb.Append(Gold);
      __sb.Append(",Dice: ");
      __sb.Append(Dice== null ? "<null>" : Dice.ToString());
      __sb.Append(",Hero: ");
      __sb.Append(Hero== null ? "<null>" : Hero.ToString());
      __sb.Append(",Position2itemMap: ");
      __sb.Append(Position2itemMap);
      __sb.Append(",UserLevel: ");
      __sb.Append(UserLevel);
      __sb.Append(",RecentWL: ");
      __sb.Append(RecentWL);
      __sb.Append(",TotalCharge: ");
      __sb.Append(TotalCharge);
      __sb.Append(",DynamicalTotalCharge: ");
      __sb.Append(DynamicalTotalCharge);
      __sb.Append(",PlayerCredit: ");
      __sb.Append(PlayerCredit);
      __sb.Append(",RecentLostTimes: ");
      __sb.Append(RecentLostTimes);
      __sb.Append(",FriendCoin: ");
      __sb.Append(FriendCoin);
      __sb.Append(",Diamond: ");
      __sb.Append(Diamond);
      __sb.Append(",Exp: ");
      __sb.Append(Exp);
      __sb.Append(",CreateRoomTicketNum: ");
      __sb.Append(CreateRoomTicketNum);
      __sb.Append(",BlueTicketNum: ");
      __sb.Append(BlueTicketNum);
      __sb.Append(",RedTicketNum: ");
      __sb.Append(RedTicketNum);
      __sb.Append(",CloverNum: ");
      __sb.Append(CloverNum);
      __sb.Append(",ChanceCardId: ");
      __sb.Append(ChanceCardId);
      __sb.Append(",MaxCup: ");
      __sb.Append(MaxCup);
      __sb.Append(",AlbumAndTaskAttr: ");
      __sb.Append(AlbumAndTaskAttr);
      __sb.Append(",FightWinDiamond: ");
      __sb.Append(FightWinDiamond);
      __sb.Append(")");
      return __sb.ToString();
    }

  }

}
