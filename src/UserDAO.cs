/*
 * Client-side store of one player's account state: identity, currencies, counters, ranking
 * statistics and feature switches, almost all plain get/set properties with no validation. The
 * members with logic are few. LoadCloverLeftSecond turns a relative time into a deadline, and
 * GetCloverLeftTime counts it down and sends one C2SReflushCloverCD once it runs out.
 * GetRegistrationId builds numbered codes. Some cup getters clamp negatives to 0, and the
 * NewBieFinished setter also sets ShowRegistration.
 */
using System;
using System.Collections.Generic;

using com.anticheattoolkit;
using protocol;
using Thrift.Collections;
using config;

/// <summary>
/// 玩家数据DAO
/// </summary>
public class UserDAO
{
    #region 保存数据的成员变量

    /// <summary>
    /// 玩家的ID
    /// </summary>  
    private string myUserID;

    /// <summary>
    /// 随机数
    /// </summary>
    private byte[] nonce;

    /// <summary>
    /// 玩家的用户名
    /// </summary>
    private string userName;

    /// <summary>
    /// 玩家的密码
	/// </summary>
	private string pwd;

    /// <summary>
    /// 玩家的昵称
    /// </summary>
    private string nickName = String.Empty;

    /// <summary>
    /// 玩家的性别
    /// </summary>
    private String sex;

    /// <summary>
    /// 玩家的英雄ID
/// </summary>
private string heroId;

    /// <summary>
    /// 玩家的金币数
    /// </summary>
    private int gold;

    /// <summary>
    /// 玩家的钻石数
    /// </summary>
    private int diamond;

    /// <summary>
    /// 玩家的幸运币数
    /// </summary>
    private int clover;

    /// <summary>
    /// 玩家的经验
    /// </summary>
    private int exp;

    /// <summary>
    /// 玩家的等级
    /// </summary>
    private int level;
    /// <summary>
    /// Nothing ties packageSize to any item count in this class; PackageSize stores whatever it is
    /// given.
    /// </summary>
    private int packageSize;

    //玩家当前使用的骰子
    private string useDiceId;

    //注册码
    private string registrationCounter;

    //玩家是否第一次登录游戏
    private bool isFirstLogin;

    //玩家的钥匙数
    private int keyNum;

    //剩余体力
    private int leftActivity;

    //蓝色牛票数
    private int blueTicketNum;

    //红色牛票数
    private int redTicketNum;

    //创建房间数
    private int creatRoomTicketNum;

    //抽卡
    private string lowChanceCardId;
    /// <summary>
    /// The three draw-card ids are independent, and each is null until its property is set.
    /// </summary>
    private string mediumChanceCardId;
    private string highChanceCardId;

    //所获得的奖杯总数
    private int cup;

    //刷新推荐剩余CD
    private long reflushSuggestionLeftCD;

    /// <summary>
    /// Null until UniqueId is set; nothing in this class derives it from myUserID or other fields.
    /// </summary>
    private string uniqueId;

    private int totalCup;//玩家总奖杯数
    private int weekSingleCup;//玩家本周单挑获得的奖杯数
    private int weekCup;//玩家本周获得的奖杯数
    /// <summary>
    /// Read back through LaskWeekTotalCup. Unlike the weekly and max cup getters, it is not clamped
    /// at 0.
    /// </summary>
    private int lastWeekTotalCup;//玩家上周获得的总奖杯数

    private bool hasReceivedReward;//玩家是否已接受排名奖励
    private bool hasUsedRewardCode;//玩家是否已填写推荐码并提交

    private int maxTotalCup;//玩家获得奖杯最多的一周所获得的总奖杯数
    /// <summary>
    /// MaxTotalCup and MaxSingleCup return 0 when these hold a negative value, but the stored value
    /// stays as set.
    /// </summary>
    private int maxSingleCup;//玩家单挑所能获得的最高的奖杯数

    /// <summary>
    /// Wins and attempts are stored separately, with no check that a win count stays at or below
    /// its attempt count.
    /// </summary>
    private int totalFightWin;//总挑战获胜次数
    private int totalFightNum;//总挑战次数
    private int weekTeamFightNum;//本周团队挑战次数
    private int weekTeamFightWin;//本周团队挑战获胜次数
    private int weekSingleFightNum;//本周单挑挑战次数
    private int weekSingleFightWin;//本周单挑挑战获胜次数

    /// <summary>
    /// These daily allowances are only stored here; nothing in this class resets them.
    /// </summary>
    private int leftReceiveSupportTimes;//玩家每天可以接受支援的次数
    private int leftReceiveCloverTimes;//玩家每天可以领取幸运币的次数

    private int lastWeekRank;//上一周的排名
    /// <summary>
    /// A public field and also behind RewardNumber; both read and write the same storage.
    /// </summary>
    public int rewardNumber;//玩家是否有新的奖励来领取

    private bool isIndex;

    /// <summary>
    ///  注解
    /// </summary>
    private string comment;

    //剩余廉价余额
    private int cheapDrawMoney;

    //剩余改名次数
    int renameTimes;

    /// <summary>
    /// Exposed only through LeftRequiringTimes. Like the other int fields without an initializer,
    /// it starts at 0.
    /// </summary>
    int leftRequiringTimes;

    //当前排名
    private int currentRank = 0;

    //是否可以领取首次充值奖励
    private bool canGetFirstChargeReward;

    /// <summary>
    /// 是否开放选项
    /// </summary>
    bool optionIsOpen = false;

    /// <summary>
    /// 是否开放队伍挑战
    /// </summary>
    bool teamFightIsOpen = false;

    /// <summary>
    /// 邀请朋友开放与否
    /// </summary>
    bool inviteFriendIsOpen = false;


    /// <summary>
    /// 是否开放邮件系统
    /// </summary>
    bool emailIsOpen = false;

    /// <summary>
    /// 是否启动AI玩家自动挑战
    /// </summary>
    bool aiIsOpen = false;

    /// <summary>
    /// 是否是新手玩家
    /// </summary>
    bool newbieIsOpen = false;

    /// <summary>
    /// 是否是debug的sdk
    /// </summary>
    bool debugSdkIsOpen = false;

    /// <summary>
    /// 是否可以清除账户信息
    /// </summary>
    bool clearAccountIsOpen = false;

    /// <summary>
    /// 是否开放图鉴系统
    /// </summary>	
    bool albumIsOpen = false;

    /// <summary>
    /// 是否开放排行榜奖励
    /// </summary>	
    bool rankRewardIsOpen = false;

    /// <summary>
    /// 是否开放首次充值系统
    /// </summary>	
    bool firstChargeRewardIsOpen = false;

    /// <summary>
    /// 是否开放签到系统
    /// </summary>	
    bool checkInRewardIsOpen = false;

    /// <summary>
    /// 是否开放创建房间系统
    /// </summary>	
    bool createRoomIsOpen = false;

    /// <summary>
    /// 是否打开排行榜.
    /// </summary>	
    bool rankIsIpen = false;

    /// <summary>
    /// 是否开放物品整批出售.
    /// </summary>	
    bool itemBlukSaleIsOpen = false;

    /// <summary>
    /// 签到天数.
    /// </summary>	
    int checkInDays = 0;

    /// <summary>
    /// 是否开放公告.
    /// </summary>	
    bool noticeIsOpen = false;
    /// <summary>
    /// An auto-property with no named backing field, unlike the other switches. It also starts
    /// false.
    /// </summary>
    public bool ShareIsOpen { get; set; }

    /// <summary>
    /// 幸运币计时
    /// </summary>
    long addCloverLeftSecond = 0;
    /// <summary>
    /// Turns a relative countdown into an absolute deadline on the Utility.GetCurSystemTime scale,
    /// so later reads can compute what remains. Example: current time 1000 and argument 60 give a
    /// deadline of 1060.
    /// </summary>
    public void LoadCloverLeftSecond(long addCloverLeftSecond)
    {
            // The sum is stored in addCloverLeftSecond, which GetCloverLeftTime compares against
            // the current time.
            this.addCloverLeftSecond =Utility.GetCurSystemTime() + addCloverLeftSecond;
    }

    /// <summary>
    /// Starts true, so no refresh request goes out until GetCloverLeftTime has seen a countdown
    /// running. At most one request is sent per countdown seen running.
    /// </summary>
    bool isSendAddCloverMessage = true;
    /// <summary>
    /// Returns the time left while the countdown runs and Clover is below CloverMaxSize, otherwise
    /// 0. Trace with deadline 1060: at time 1030 it returns 30 and clears the flag. At 1061
    /// leftTime is -1; if Clover is still below both CloverMaxSize and CloverRecoverLimit, one
    /// C2SReflushCloverCD is sent and the flag is set. Later calls return 0 without sending until a
    /// running countdown is seen again.
    /// </summary>
    public long GetCloverLeftTime()
    {
        // Negative once the deadline has passed. With no deadline loaded, addCloverLeftSecond is
        // 0, so this is negative whenever the current time is positive.
        long leftTime = addCloverLeftSecond - Utility.GetCurSystemTime();
        // When Clover has reached CloverMaxSize, this branch and the next are both skipped even
        // with time left. A full clover count reports 0 and sends nothing.
        if (leftTime > 0 && Clover < Config.Instance().GetConfigIntValue("CloverMaxSize"))
        {
            isSendAddCloverMessage = false;
            return leftTime;
        }
        else if (!isSendAddCloverMessage && Clover < Config.Instance().GetConfigIntValue("CloverMaxSize") && clover < Config.Instance().GetConfigIntValue("CloverRecoverLimit"))
        {
            C2SReflushCloverCD msg = new C2SReflushCloverCD();
            // The Type array names S2CReflushCloverCD as the response this request expects.
            Net.Instance().SendChannelMessage(
                msg,
                C2SReflushCloverCD.GetProtocolType(),
                new Type[] { typeof(S2CReflushCloverCD) });
            // Setting the flag right after sending keeps later calls from sending again while the
            // countdown stays at or below 0.
            isSendAddCloverMessage = true;
        }
        // Also returned right after a send, so a 0 result does not tell whether a request went
        // out.
        return 0;
    }

    /// <summary>
    /// Created empty on the first read of FightRecords, and re-created if set to null, so the
    /// getter never returns null.
    /// </summary>
    List<FightRecordDTO> fightRecords;
    public List<FightRecordDTO> FightRecords
    {
        get
        {
            if (fightRecords == null)
            {
                fightRecords = new List<FightRecordDTO>();
            }
            return fightRecords;
        }
        set { fightRecords = value; }
    }

    /// <summary>
    /// Builds MaxRegisterTime codes from the first six characters of registrationId plus a counter
    /// written as i / 10 then i % 10. Example: "ABCDEFG" with MaxRegisterTime 3 gives ABCDEF01,
    /// ABCDEF02, ABCDEF03, while i = 100 would give ABCDEF100. A zero or negative limit returns an
    /// empty list. Input shorter than six characters makes Substring throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    public List<string> GetRegistrationId(string registrationId)
    {
        List<String> RegistrationIdList = new List<string>();
        String temp = registrationId.Substring(0, 6);
        // Config is read again on every pass of the loop, so the limit is whatever Config returns
        // at each check.
        for (int i = 1; i <= Config.Instance().GetConfigIntValue("MaxRegisterTime"); i++)
        {
            RegistrationIdList.Add(temp + (int)(i / 10) + (int)(i % 10));
        }
        return RegistrationIdList;
    }


    #endregion

    #region 基本属性

    /// <summary>
    /// Every property in this region is a plain get/set over its field, with no validation or
    /// change notification.
    /// </summary>
    public string MyUserID
    {
        get
        {
            return myUserID;
        }
        set
        {
            myUserID = value;
        }
    }

    /// <summary>
    /// Get and set pass the array reference itself, so changing the returned array's bytes changes
    /// the stored nonce.
    /// </summary>
    public byte[] Nonce
    {
        get
        {
            return nonce;
        }
        set
        {
            nonce = value;
        }
    }

    public string UserName
    {
        get
        {
            return userName;
        }
        set
        {
            userName = value;
        }
    }

    public string Pwd
    {
        get
        {
            return pwd;
        }
        set
        {
            pwd = value;
        }
    }

    /// <summary>
    /// nickName starts as String.Empty, so this returns an empty string rather than null before the
    /// first set, unlike UserName or Sex.
    /// </summary>
    public string NickName
    {
        get
        {
            return nickName;
        }
        set
        {
            nickName = value;
        }
    }

    public string Sex
    {
        get
        {
            return sex;
        }
        set
        {
            sex = value;
        }
    }

    public string HeroId
    {
        get
        {
            return heroId;
        }
        set
        {
            heroId = value;
        }
    }

    /// <summary>
    /// Currency counts are plain ints with no lower bound; a negative value is stored as given.
    /// </summary>
    public int Gold
    {
        get
        {
            return gold;
        }
        set
        {
            gold = value;
        }
    }

    public int Diamond
    {
        get
        {
            return diamond;
        }
        set
        {
            diamond = value;
        }
    }

    /// <summary>
    /// GetCloverLeftTime compares this value with the CloverMaxSize and CloverRecoverLimit config
    /// values. Writes here decide whether the countdown is reported and whether a refresh request
    /// goes out.
    /// </summary>
    public int Clover
    {
        get
        {
            return clover;
        }
        set
        {
            clover = value;
        }
    }

    public int Exp
    {
        get
        {
            return exp;
        }
        set
        {
            exp = value;
        }
    }

    /// <summary>
    /// Exp and Level are stored separately; nothing here raises Level when Exp grows.
    /// </summary>
    public int Level
    {
        get
        {
            return level;
        }
        set
        {
            level = value;
        }
    }

    public int PackageSize
    {
        get
        {
            return packageSize;
        }
        set
        {
            packageSize = value;
        }
    }

    public string UseDiceId
    {
        get
        {
            return useDiceId;
        }
        set
        {
            useDiceId = value;
        }
    }

    public string RegistrationCounter
    {
        get
        {
            return registrationCounter;
        }
        set
        {
            registrationCounter = value;
        }
    }

    /// <summary>
    /// SetFirstLoginFalse clears the same field.
    /// </summary>
    public bool IsFirstLogin
    {
        get
        {
            return isFirstLogin;
        }
        set
        {
            isFirstLogin = value;
        }
    }

    public int KeyNum
    {
        get
        {
            return keyNum;
        }
        set
        {
            keyNum = value;
        }
    }

    public int LeftActivity
    {
        get
        {
            return leftActivity;
        }
        set
        {
            leftActivity = value;
        }
    }

    public int BlueTicketNum
    {
        get
        {
            return blueTicketNum;
        }
        set
        {
            blueTicketNum = value;
        }
    }

    /// <summary>
    /// Backs redTicketNum despite the differing spelling.
    /// </summary>
    public int RedTickeyNum
    {
        get
        {
            return redTicketNum;
        }
        set
        {
            redTicketNum = value;
        }
    }

    public string HighChanceCardId
    {
        get
        {
            return highChanceCardId;
        }
        set
        {
            highChanceCardId = value;
        }
    }

    public string LowChanceCardId
    {
        get
        {
            return lowChanceCardId;
        }
        set
        {
            lowChanceCardId = value;
        }
    }

    public string MediumChanceCardId
    {
        get
        {
            return mediumChanceCardId;
        }
        set
        {
            mediumChanceCardId = value;
        }
    }

    /// <summary>
    /// Stored as given. Unlike the clover countdown it is not turned into a deadline, so it does
    /// not change as time passes.
    /// </summary>
    public long ReflushSuggestionLeftCD
    {
        get
        {
            return reflushSuggestionLeftCD;
        }
        set
        {
            reflushSuggestionLeftCD = value;
        }
    }

    public string UniqueId
    {
        get
        {
            return uniqueId;
        }
        set
        {
            uniqueId = value;
        }
    }

    public int CreatRoomTicketNum
    {
        get
        {
            return creatRoomTicketNum;
        }
        set
        {
            creatRoomTicketNum = value;
        }
    }

    public int CheapDrawMoney
    {
        get
        {
            return cheapDrawMoney;
        }
        set
        {
            cheapDrawMoney = value;
        }
    }

    /// <summary>
    /// Stored as given; nothing here decrements it when NickName changes.
    /// </summary>
    public int RenameTimes
    {
        get
        {
            return renameTimes;
        }
        set
        {
            renameTimes = value;
        }
    }

    public int LeftRequiringTimes
    {
        get
        {
            return leftRequiringTimes;
        }
        set
        {
            leftRequiringTimes = value;
        }
    }

    public int CurrentRank
    {
        get
        {
            return currentRank;
        }
        set
        {
            currentRank = value;
        }
    }

    #endregion

    /// <summary>
    /// 设置用户不是第一次登陆
    /// </summary>
    public void SetFirstLoginFalse()
    {
        // Same effect as setting IsFirstLogin to false.
        isFirstLogin = false;
    }

    /// <summary>
    /// No lazy creation here, unlike ChargedBefore: OpenEvents returns null until it is assigned.
    /// </summary>
    THashSet<string> openEvents;
    /// <summary>
    /// 已打开的事件
    /// </summary>
    public THashSet<string> OpenEvents
    {
        get
        {
            return openEvents;
        }
        set
        {
            openEvents = value;
        }
    }

    /// <summary>
    /// Also null until assigned, so callers must check ContinueLogins for null.
    /// </summary>
    THashSet<ContinueLoginDTO> continueLogins;
    /// <summary>
    /// 累计登录的事件类
    /// </summary>
    public THashSet<ContinueLoginDTO> ContinueLogins
    {
        get
        {
            return continueLogins;
        }
        set
        {
            continueLogins = value;
        }
    }

    /// <summary>
    /// Starts as an empty set, and the getter re-creates one if null was assigned, so ChargedBefore
    /// never returns null.
    /// </summary>
    THashSet<string> chargedBefore = new THashSet<string>();
    /// <summary>
    /// 已支付充值的ID列表
    /// </summary>
    public THashSet<string> ChargedBefore
    {
        get
        {
            if (chargedBefore == null)
            {
                chargedBefore = new THashSet<string>();
            }
            return chargedBefore;
        }
        set
        {
            chargedBefore = value;
        }
    }

    /// <summary>
    /// 玩家是否可以领取首次充值奖励
    /// </summary>
    public bool CanGetFirstChargeReward
    {
        // Set from outside; not derived from ChargedBefore or FirstChargeRewardIsOpen.
        get
        {
            return canGetFirstChargeReward;
        }
        set
        {
            canGetFirstChargeReward = value;
        }
    }

    /// <summary>
    /// Stored as given; no code here counts it down.
    /// </summary>
    long vipLeftSeconds;
    /// <summary>
    /// Vip的剩余秒数
    /// </summary>
    public long VipLeftSeconds
    {
        get
        {
            return vipLeftSeconds;
        }
        set
        {
            vipLeftSeconds = value;
        }
    }

    int vipDiamond;
    /// <summary>
    /// vip钻石数目
    /// </summary>
    public int VipDiamond
    {
        get
        {
            return vipDiamond;
        }
        set
        {
            vipDiamond = value;
        }
    }
    /// <summary>
    /// hasGetVipDiamonds, vipDiamond and reflushVipDiamondLeftSecond are set independently; no
    /// property updates another.
    /// </summary>
    bool hasGetVipDiamonds;
    /// <summary>
    /// VIP是否已经领过钻石
    /// </summary>
    /// <value><c>true</c> if this instance has get vip diamonds; otherwise, <c>false</c>.</value>
    public bool HasGetVipDiamonds
    {
        get
        {
            return hasGetVipDiamonds;
        }
        set
        {
            hasGetVipDiamonds = value;
        }
    }

    long reflushVipDiamondLeftSecond;
    /// <summary>
    /// 领取VIP钻石剩余刷新时间
    /// </summary>
    public long ReflushVipDiamondLeftSecond
    {
        get
        {
            return reflushVipDiamondLeftSecond;
        }
        set
        {
            reflushVipDiamondLeftSecond = value;
        }
    }

    /// <summary>
    /// Null until assigned; nothing in this class picks which entry of ContinueLogins it is.
    /// </summary>
    ContinueLoginDTO curContinueLoginDTO;
    /// <summary>
    /// 连续登陆奖励内容
    /// </summary>
    /// <value>The current continue login DTO.</value>
    public ContinueLoginDTO CurContinueLoginDTO
    {
        get
        {
            return curContinueLoginDTO;
        }
        set
        {
            curContinueLoginDTO = value;
        }
    }

    /// <summary>
    /// Set from outside; nothing here compares it with RegisterDate or the login DTOs.
    /// </summary>
    bool isContinueLoginOutOfDate;
    /// <summary>
    /// 玩家连续登陆是否过期
    /// </summary>
    public bool IsContinueLoginOutOfDate
    {
        get
        {
            return isContinueLoginOutOfDate;
        }
        set
        {
            isContinueLoginOutOfDate = value;
        }
    }



    /// <summary>
    /// 注册日期
    /// </summary>
    long registerDate;
    /// <summary>
    /// No conversion is applied; the value comes back exactly as set.
    /// </summary>
    public long RegisterDate
    {
        get
        {
            return registerDate;
        }
        set
        {
            registerDate = value;
        }
    }

    /// <summary>
    /// Null until SerialEvents is assigned.
    /// </summary>
    Dictionary<string, string> serialEvents;

    /// <summary>
    /// 序列开启事件  Key：序列number   Value：每个序列对应的eventId
    /// </summary>
    public Dictionary<string, string> SerialEvents
    {
        get
        {
            return serialEvents;
        }
        set
        {
            serialEvents = value;
        }
    }

    /// <summary>
    /// 新手玩家挑战结束.
    /// </summary>
    public bool IsNewbieFightFinish { get; set; }

    bool newBieFinished;
    public bool NewBieFinished {
        get {
            return newBieFinished;
        }
        set {
            newBieFinished = value;
            // Mirrors the value into ShowRegistration through the property. Finishing the newbie
            // flow turns registration display on, and resetting it turns it off.
            ShowRegistration = value;
        }
    }

    /// <summary>
    /// Independent of newBieFinished; setting one does not change the other.
    /// </summary>
    bool newBieUIFinished;
    public bool NewBieUIFinished
    {
        get
        {
            return newBieUIFinished;
        }
        set
        {
            newBieUIFinished = value;
        }
    }
    /// <summary>
    /// 是否要显示Registration
    /// </summary>
    bool showRegistration;
    /// <summary>
    /// Also written by the NewBieFinished setter, so the later of the two writes wins.
    /// </summary>
    public bool ShowRegistration
    {
        get
        {
            return showRegistration;
        }
        set
        {
            showRegistration = value;
        }
    }

    #region 排行相关属性
    /// <summary>
    /// 玩家总奖杯数
    /// </summary>
    public int TotalCup
    {
        get
        {
            return totalCup;
        }
        set
        {
            totalCup = value;
        }
    }
    /// <summary>
    /// 玩家本周单挑获得的奖杯数
    /// </summary>
    public int WeekSingleCup
    {
        get
        {
            // Negative stored values read as 0, but the setter keeps them, so the field itself can
            // stay negative. Example: setting -5 stores -5 and reads back 0.
            if (weekSingleCup < 0)
            {
                return 0;
            }
            return weekSingleCup;
        }
        set
        {
            weekSingleCup = value;
        }
    }
    /// <summary>
    /// 玩家本周获得的奖杯数
    /// </summary>
    public int WeekCup
    {
        get
        {
            // Same clamp as WeekSingleCup: negatives read as 0.
            if (weekCup < 0)
            {
                return 0;
            }
            return weekCup;
        }
        set
        {
            weekCup = value;
        }
    }
    /// <summary>
    /// 玩家上周获得的总奖杯数
    /// </summary>
    public int LaskWeekTotalCup
    {
        // Not clamped, unlike WeekCup; a negative value is returned as stored.
        get
        {
            return lastWeekTotalCup;
        }
        set
        {
            lastWeekTotalCup = value;
        }
    }
    /// <summary>
    /// 玩家是否已接受排名奖励
    /// </summary>
    public bool HasReceivedReward
    {
        get
        {
            return hasReceivedReward;
        }
        set
        {
            hasReceivedReward = value;
        }
    }

    /// <summary>
    /// 玩家是否使用推荐码
    /// </summary>
    public bool HasUsedRewardCode
    {
        get
        {
            return hasUsedRewardCode;
        }
        set
        {
            hasUsedRewardCode = value;
        }
    }
    /// <summary>
    /// 玩家获得奖杯最多的一周所获得的总奖杯数
    /// </summary>
    public int MaxTotalCup
    {
        get
        {
            // Clamps to 0 by the same rule as the weekly cup getters.
            if (maxTotalCup < 0)
            {
                return 0;
            }
            return maxTotalCup;
        }
        set
        {
            maxTotalCup = value;
        }
    }
    /// <summary>
    /// 玩家单挑所能获得的最高的奖杯数
    /// </summary>
    public int MaxSingleCup
    {
        get
        {
            if (maxSingleCup < 0)
            {
                return 0;
            }
            return maxSingleCup;
        }
        set
        {
            maxSingleCup = value;
        }
    }
    /// <summary>
    /// 总挑战获胜次数
    /// </summary>
    public int TotalFightWin
    {
        get
        {
            return totalFightWin;
        }
        set
        {
            totalFightWin = value;
        }
    }
    /// <summary>
    /// 总挑战场次
    /// </summary>
    public int TotalFightNum
    {
        get
        {
            return totalFightNum;
        }
        set
        {
            totalFightNum = value;
        }
    }

    /// <summary>
    /// 本周团队挑战次数
    /// </summary>
    public int WeekTeamFightNum
    {
        get
        {
            return weekTeamFightNum;
        }
        set
        {
            weekTeamFightNum = value;
        }
    }
    /// <summary>
    /// 本周团队挑战获胜次数
    /// </summary>
    public int WeekTeamFightWin
    {
        get
        {
            return weekTeamFightWin;
        }
        set
        {
            weekTeamFightWin = value;
        }
    }
    /// <summary>
    /// 本周单挑次数
    /// </summary>
    public int WeekSingleFightNum
    {
        get
        {
            return weekSingleFightNum;
        }
        set
        {
            weekSingleFightNum = value;
        }
    }
    /// <summary>
    /// 本周个人挑战获胜次数
    /// </summary>
    public int WeekSingleFightWin
    {
        get
        {
            return weekSingleFightWin;
        }
        set
        {
            weekSingleFightWin = value;
        }
    }
    /// <summary>
    /// 玩家每天可以接受支援的次数
    /// </summary>
    public int LeftReceiveSupportTimes
    {
        get
        {
            return leftReceiveSupportTimes;
        }
        set
        {
            leftReceiveSupportTimes = value;
        }
    }
    /// <summary>
    /// 玩家每天可以领取幸运币的次数
    /// </summary>
    public int LeftReceiveCloverTimes
    {
        get
        {
            return leftReceiveCloverTimes;
        }
        set
        {
            leftReceiveCloverTimes = value;
        }
    }

    /// <summary>
    /// 玩家体力 剩余体力
    /// </summary>
    int population;
    /// <summary>
    /// population is a separate field from leftActivity. Setting Population leaves LeftActivity
    /// unchanged, and the reverse.
    /// </summary>
    public int Population
    {
        get
        {
            return population;
        }
        set
        {
            population = value;
        }
    }
    /// <summary>
    /// 玩家上周排名
    /// </summary>
    public int LastWeekRank
    {
        get
        {
            return lastWeekRank;
        }
        set
        {
            lastWeekRank = value;
        }
    }
    /// <summary>
    /// Reads and writes the public rewardNumber field.
    /// </summary>
    public int RewardNumber
    {
        get
        {
            return rewardNumber;
        }
        set
        {
            rewardNumber = value;
        }
    }

    public bool IsIndex
    {
        get
        {
            return isIndex;
        }
        set
        {
            isIndex = value;
        }
    }
    public string Comment
    {
        get
        {
            return comment;
        }
        set
        {
            comment = value;
        }
    }
    #endregion


    #region
    /// <summary>
    /// 是否开放选项
    /// </summary>
    public bool OptionIsOpen
    {
        // Each switch in this region starts false and changes only through its setter; nothing in
        // this class reads them.
        get
        {
            return optionIsOpen;
        }
        set
        {
            optionIsOpen = value;
        }
    }

    /// <summary>
    /// 队伍挑战开放与否
    /// </summary>
    public bool TeamFightIsOpen
    {
        get
        {
            return teamFightIsOpen;
        }
        set
        {
            teamFightIsOpen = value;
        }
    }
    /// <summary>
    /// 邀请朋友开放与否
    /// </summary>
    public bool InviteFriendIsOpen
    {
        get
        {
            return inviteFriendIsOpen;
        }
        set
        {
            inviteFriendIsOpen = value;
        }
    }


    /// <summary>
    /// 邮件系统是否开放
    /// </summary>
    public bool EmailIsOpen
    {
        get
        {
            return emailIsOpen;
        }
        set
        {
            emailIsOpen = value;
        }
    }
    /// <summary>
    /// 是否开启AI玩家自动挑战
    /// </summary>
    public bool AiIsOpen
    {
        get
        {
            return aiIsOpen;
        }
        set
        {
            aiIsOpen = value;
        }
    }

    /// <summary>
    /// 玩家是否为新手玩家
    /// </summary>
    public bool NewbieIsOpen
    {
        // Independent of NewBieFinished and IsNewbieFightFinish; none of these three updates
        // another.
        get
        {
            return newbieIsOpen;
        }
        set
        {
            newbieIsOpen = value;
        }
    }

    /// <summary>
    /// 是否为debug状态的sdk
    /// </summary>
    public bool DebugSdkIsOpen
    {
        get
        {
            return debugSdkIsOpen;
        }
        set
        {
            debugSdkIsOpen = value;
        }
    }



    /// <summary>
    /// 是否开放清除账户信息功能
    /// </summary>
    public bool ClearAccountIsOpen
    {
        get
        {
            return clearAccountIsOpen;
        }
        set
        {
            clearAccountIsOpen = value;
        }
    }

    /// <summary>
    /// 是否开放图鉴系统
    /// </summary>
    public bool AlbumIsOpen
    {
        get
        {
            return albumIsOpen;
        }
        set
        {
            albumIsOpen = value;
        }
    }

    /// <summary>
    /// 是否开放排行榜奖励
    /// </summary>
    public bool RankRewardIsOpen
    {
        // Separate from HasReceivedReward; nothing here checks one against the other.
        get
        {
            return rankRewardIsOpen;
        }
        set
        {
            rankRewardIsOpen = value;
        }
    }

    /// <summary>
    /// 是否开放首次充值奖励系统
    /// </summary>
    public bool FirstChargeRewardIsOpen
    {
        // Does not change CanGetFirstChargeReward; the two are kept separately.
        get
        {
            return firstChargeRewardIsOpen;
        }
        set
        {
            firstChargeRewardIsOpen = value;
        }
    }

    /// <summary>
    /// 是否开放签到系统
    /// </summary>
    public bool CheckInRewardIsOpen
    {
        get
        {
            return checkInRewardIsOpen;
        }
        set
        {
            checkInRewardIsOpen = value;
        }
    }

    /// <summary>
    /// 创建房间系统是否开启
    /// </summary>
    public bool CreateRoomIsOpen
    {
        get
        {
            return createRoomIsOpen;
        }
        set
        {
            createRoomIsOpen = value;
        }
    }

    /// <summary>
    /// 是否开启排行榜.
    /// </summary>
    public bool RankIsOpen
    {
        get
        {
            // Backed by rankIsIpen, whose name differs from the property's.
            return rankIsIpen;
        }
        set
        {
            rankIsIpen = value;
        }
    }

    /// <summary>
    /// 是否开启物品整批出售功能.
    /// </summary>
    public bool ItemBlukSaleIsOpen
    {
        get
        {
            return itemBlukSaleIsOpen;
        }
        set
        {
            itemBlukSaleIsOpen = value;
        }
    }

    /// <summary>
    /// 签到天数.
    /// </summary>
    public int CheckInDays
    {
        // An int among the bool switches, starting at 0.
        get
        {
            return checkInDays;
        }
        set
        {
            checkInDays = value;
        }
    }

    /// <summary>
    /// 是否开放登录公告。
    /// </summary>
    public bool NoticeIsOpen
    {
        get
        {
            return noticeIsOpen;
        }
        set
        {
            noticeIsOpen = value;
        }
    }

    #endregion
}
