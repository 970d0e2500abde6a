/*
 * Holds the client's state for the current room and sends the room requests to the server. The
 * lazily created singleton registers one handler per room message with Logic in its constructor,
 * so the handlers exist from the first Instance call. Handlers and the reconnect path fill the
 * state through InitRoomData. ResetData empties that state and refunds prop gold if the fight
 * never began, and DataHasClear checks for the emptied state. A quit timer built from
 * playerLeftTime is registered and paused by the room, and it sends the quit request when it
 * fires.
 */
using System;
using System.Collections.Generic;
using protocol;

/// <summary>
/// 房间场景加载完成
/// </summary>
public class RoomSceneLoadDoneMessage : AbsMessage
{
}

/// <summary>
/// 房间模块
/// </summary>
public class RoomModule
{    
    private static RoomModule instance = null;

    /// <summary>
    /// The constructor is private and only Instance calls it, so the registration happens once.
    /// </summary>
    private RoomModule()
    {
        Logic.Instance().Register<S2CEnterRoom>(new RoomEnterRoomHandler());
        Logic.Instance().Register<S2CNewPlayerEnterRoom>(new RoomNewPlayerEnterHandler());
        Logic.Instance().Register<S2CPrepareGame>(new RoomPrepareFightHandler());
        Logic.Instance().Register<S2CCancelPrepareGame>(new RoomCancelPrepareFightHandler());
        Logic.Instance().Register<S2CStartFight>(new RoomStartFightHandler());
        Logic.Instance().Register<S2CQuitRoom>(new RoomQuitHandler());
        Logic.Instance().Register<S2CRoomChat>(new RoomChatHandler());
        Logic.Instance().Register<S2CCreateRoom>(new CreateRoomErrorHandler());
        Logic.Instance().Register<S2CGetFriendStatus>(new RoomGetOnLineFriendsHandler());
        Logic.Instance().Register<S2CUnLockPosition>(new RoomUnlockPositionHandler());
        Logic.Instance().Register<S2CFriendGameInvite>(new RoomReceiveInvitationHandler());
        Logic.Instance().Register<S2CGetChanceCard>(new RoomGetChanceCardHandle());
        Logic.Instance().Register<S2CEnterFriendGame>(new EnterFriendRoomErrorHandle());
        Logic.Instance().Register<S2CBuyTicket>(new RoomBuyTicketHandler());
        Logic.Instance().Register<S2CGetRandomPlayer>(new RoomGetRandomPlayerHandle());
        Logic.Instance().Register<S2CEnterRoomError>(new EnterRoomErrorHandle());
        Logic.Instance().Register<S2CRoomIntroInfo>(new RoomSyncIntroHandle());
        Logic.Instance().Register<RoomSceneLoadDoneMessage>(new RoomSceneLoadDoneHandler());
    }

    /// <summary>
    /// Public battle config ID that is sent by EnterRoom, used by ResetData to reset mapID, and set
    /// on reconnect.
    /// </summary>
    public string battleID;
    // 所有房间类型
    private RoomType roomType;
    public RoomType RoomType
    {
        get
        {
            return this.roomType;
        }
        set
        {
            this.roomType = value;
        }
    }

    // 自己的玩家号
    private PlayerEnum myPlayerIndex = PlayerEnum.None;
    /// <summary>
    /// InitRoomData sets this from the entry whose UserId is the local user's; if no entry matches,
    /// it keeps its previous value.
    /// </summary>
    public PlayerEnum MyPlayerIndex 
    {
        get
        {
            return this.myPlayerIndex;
        }
    }

    // 房主
    private PlayerEnum hostPlayerIndex = PlayerEnum.None;
    public PlayerEnum HostPlayerIndex
    {
        get
        {
            return this.hostPlayerIndex;
        }
        set
        {
            this.hostPlayerIndex = value;
        }
    }

    // 当前房间的所有玩家
    private Dictionary<PlayerEnum, PlayerIntroDTO> curPlayerIntroDTODict = new Dictionary<PlayerEnum, PlayerIntroDTO>();

    //当前房间内所有玩家
    public Dictionary<PlayerEnum, PlayerIntroDTO> CurPlayerIntroDTODict
    {
        get
        {
            return this.curPlayerIntroDTODict;
        }
    }

    private List<string> invitedFriendList = new List<string>();

	public bool receiveDialogue = true;                     // 拒绝对话框 true接收 false拒绝

    public string mapID = "302";    // 地图配置ID

    public List<int> propItemList = new List<int>();          // 道具列表

    public bool isInvited;                          // 是否是被邀请
    public int propCost;                            // 道具花费的钱

    public bool quitCanAddPropCost;                 // 退出时道具花费的钱是否返回给玩家

    public bool canWarnHostQuit = true;             // 警告房主

    /// <summary>
    /// These durations seed playerLeftTime: the host gets HostQuitRoomDuration and other players
    /// get PlayerQuitRoomDuration, in the units of Utility.GetCurSystemTime.
    /// </summary>
    public long HostQuitRoomDuration = 15;          // 房主退出房间所需要的确定时间

    public long PlayerQuitRoomDuration = 30;        // 玩家退出房间需要的确定时间

    /// <summary>
    /// Time remaining on the quit timer; RoomUnRegistTime stores what is left here, so the next
    /// RoomRegistTime resumes from it.
    /// </summary>
    public long playerLeftTime;                     //用户的剩余时间

    public Window pushRoomWindow = Window.NULL;

    public bool isAutoQuit;                         //自动退出

    public bool randomHasClick = false;             // 判断是否已经点击了随机房间 如果是 弱网环境中两次点击响应顺序不一致 造成显示不对
    public bool isAddExp;

	public bool upgrade;

	public int lastExp		= 0;
	public int lastLevel	= 1;

    public bool isRookieFight;                      //是否是新手和战斗
    public MapType mapType;
    public BaseFightLevelData fightLevelData;

    public static RoomModule Instance()
    {
        if (instance == null)
        {
            instance = new RoomModule();
        }
        return instance;
    }

    /// <summary>
    /// Counts guests other than the host whose status is Ready, and needs that count to match the
    /// room size exactly. In a Three room, 2 ready guests give true and 1 gives false. Returns
    /// false when the dictionary is null, as it is after ResetData.
    /// </summary>
    public bool IsAllPrepared()
    {
        var count = 0;
        if (curPlayerIntroDTODict != null)
        {
            foreach (var item in curPlayerIntroDTODict)
            {
                if (item.Key != hostPlayerIndex && item.Value.Status == PlayerStatus.Ready)
                {
                    count ++;
                }
            }
            return count == GetGuestCountByRoomType();
        }
        return false;
    }

    /// <summary>
    /// Returns the room size minus the host. Any other type, such as Random after ResetData, logs
    /// an assertion and gives 0.
    /// </summary>
    public int GetGuestCountByRoomType()
    {
        LogModule.LogAssert(roomType == RoomType.Two || roomType == RoomType.Three || roomType == RoomType.Four
            || roomType == RoomType.Team,
            "Error RoomType: " + roomType);

        switch (roomType)
        {
            case RoomType.Two:
                return 1;
            case RoomType.Three:
                return 2;
            case RoomType.Four:
            case RoomType.Team:
                return 3;
            default:
                return 0;
        }
    }
    public void InitRoomData(RoomType type, string mapConfId, PlayerEnum hostPlayerIndex, Dictionary<PlayerEnum, PlayerIntroDTO> curPlayersInRoom)
    {
        // The old dictionary is emptied before it is replaced, so callers must pass a different
        // instance, or the new data would be cleared too.
        if(curPlayerIntroDTODict != null)
        {
            curPlayerIntroDTODict.Clear();
        }
        roomType = type;
        // A null or empty map ID keeps the current mapID, which lets RoomSyncIntroHandle refresh
        // the players without changing the map.
        if(!String.IsNullOrEmpty(mapConfId))
        {
            this.mapID = mapConfId;
        }
        
        this.hostPlayerIndex = hostPlayerIndex;
        this.curPlayerIntroDTODict = curPlayersInRoom;

        foreach (KeyValuePair<PlayerEnum, PlayerIntroDTO> item in curPlayersInRoom)
        {
            if (item.Value.UserId == DataModule.Instance().MySelfDAO.MyUserID)
            {
                this.myPlayerIndex = item.Key;
            }
        }
        // Marks prop gold as refundable until RoomStartFightHandler clears the flag when the fight
        // starts.
        quitCanAddPropCost = true;
    }

    public void AddInvitedFriend(string userId)
    {
        // Duplicates are ignored, so each user ID is held at most once.
        if(!invitedFriendList.Contains(userId))
        {
            invitedFriendList.Add(userId);
        }
    }

    public void RemoveInvitedFriend(string userId)
    {
        if(invitedFriendList.Contains(userId))
        {
            invitedFriendList.Remove(userId);
        }
    }

    // 通过Id获玩家获得其DTO
    public PlayerIntroDTO GetPlayerDTO(string id)
    {
        // Linear search by user ID that returns null when no player matches. It needs initialized
        // room data, because the dictionary is null after ResetData.
        foreach(PlayerEnum player in curPlayerIntroDTODict.Keys)
        {
            if(curPlayerIntroDTODict[player].UserId == id)
            {
                return curPlayerIntroDTODict[player];
            }
        }
        return null;
    }

    public void ReconnectSetRoomModule(S2CFightReconnect msg)
    {
        // Resetting first lets the snapshot replace any stale room state; this also refunds prop
        // gold if the flag was still set.
        ResetData();
        var snapshootDTO = msg.SnapshootDTO;
        var playerIntroDTOList = new Dictionary<PlayerEnum, PlayerIntroDTO>();

        foreach (var item in snapshootDTO.PlayerList)
        {
            var dto = new PlayerIntroDTO();
            dto.PlayerIndex = item.PlayerIndex;
            dto.NickName = item.NickName;
            dto.HeroConfigId = item.Hero.ConfigId;
            dto.UserId = item.UserID;
            dto.Status = item.Status;

            playerIntroDTOList.Add(dto.PlayerIndex, dto);
        }
        battleID = snapshootDTO.BattleConfigId;
        fightLevelData = BaseFightLevelData.GetFightLevelData(config.Config.Instance().GetFightingBattleConfig(battleID).ModelType);
        if(msg.IsManualCreate)
        {
            // Only manually created rooms switch the level data to its create condition; ResetData
            // later switches it back with ToEnterFightCondition.
            fightLevelData.ToCreatFightCondition();
        }
        InitRoomData(snapshootDTO.RoomType,
                     snapshootDTO.MapConfigId,
                     msg.HostPlayerIndex,
                     playerIntroDTOList);
        Window window = GetPushWindow(msg.IsManualCreate, snapshootDTO.RoomType == RoomType.Team, snapshootDTO.IsFightRobot);
        WindowManagerBeh.Instance().PushInStack(window);

        // After reconnecting, the quit timer restarts at the full duration for this player's role.
        playerLeftTime = AmIHost() ? HostQuitRoomDuration : PlayerQuitRoomDuration;
        foreach(UIMapItemModel item in WindowCommonUI.Instance().selectMapBeh.GetComponent<SelectMapBeh>().mapController.items)
        {
            // Finds the map item that lists mapID; if several list it, the last one wins.
            if(item.mapIdArr.Contains(this.mapID))
            {
                this.mapType = item.mapType;
            }
        }
    }

    /// <summary>
    /// 购买门票
    /// </summary>
    /// <param name="ticketType"></param>
    public void BuyTicket(TicketType ticketType)
    {
        var req = new C2SBuyTicket();
        req.Status = ticketType;

        Net.Instance().SendChannelMessage(req, C2SBuyTicket.GetProtocolType(), typeof(S2CBuyTicket));
    }

    /// <summary>
    /// 进入房间
    /// </summary>
    /// <param name="mapConfigID">选择地图的配置信息</param>
    /// <param name="roomType">获得房间类型</param>
    public void EnterRoom(string mapConfigID, RoomType roomType)
    {
        this.mapID = mapConfigID;

        var req = new C2SEnterRoom();
        // battleID must already be set, because it is sent exactly as it is.
        req.BattleConfigId = battleID;

        req.MapConfigId = mapConfigID;
        req.RoomType = roomType;

        Net.Instance().SendChannelMessage(req, C2SEnterRoom.GetProtocolType(), 
            typeof(S2CEnterRoom), typeof(S2CStartFight), typeof(S2CEnterRoomError));

        LogModule.Log("mapConfigID: " + mapConfigID);
    }

    public void EnterFriendRoom()
    {
        var req = new C2SEnterFriendGame();

        Net.Instance().SendChannelMessage(req, C2SEnterFriendGame.GetProtocolType(), 
            typeof(S2CEnterRoom), typeof(S2CEnterFriendGame));
    }

    /// <summary>
    /// 创建房间
    /// </summary>
    /// <param name="battleConfID">选择战斗的配置信息</param>
    /// <param name="type">获得房间类型</param>
    public void CreateRoom(string battleConfID, RoomType type, string mapConfID = null)
    {
        // mapID is overwritten even when mapConfID is null, but the request carries a map ID only
        // when one was given.
        this.mapID = mapConfID;
        var req = new C2SCreateRoom();
        req.BattleConfigId = battleConfID;
        req.RoomType = type;
        if(mapConfID != null)
        {
            req.MapConfigId = mapConfID;
        }
        Net.Instance().SendChannelMessage(req, C2SCreateRoom.GetProtocolType(), typeof(S2CEnterRoom), typeof(S2CEnterRoomError), typeof(S2CCreateRoom));
    }

    /// <summary>
    /// 购买机会卡
    /// </summary>
    public void GainChanceCard()
    {
        var req = new C2SGetChanceCard();
        Net.Instance().SendChannelMessage(req, C2SGetChanceCard.GetProtocolType(), typeof(S2CGetChanceCard));
    }

    /// <summary>
    /// 准备战斗
    /// </summary>
    public void PrepareFight()
    {
        var req = new C2SPrepareGame();
        req.ItemIndexList = this.propItemList;
        // The host's request is sent with S2CStartFight as its reply type, and a guest's request
        // with S2CPrepareGame.
        if(myPlayerIndex == hostPlayerIndex)        // 如果是房主
        {
            Net.Instance().SendChannelMessage(req, C2SPrepareGame.GetProtocolType(), typeof(S2CStartFight));
        }
        else
        {
            Net.Instance().SendChannelMessage(req, C2SPrepareGame.GetProtocolType(), typeof(S2CPrepareGame));
        }
    }

    /// <summary>
    /// 取消准备战斗
    /// </summary>
    public void CancelPrepareFight()
    {
        var req = new C2SCancelPrepareGame();
        Net.Instance().SendChannelMessage(req, C2SCancelPrepareGame.GetProtocolType(), typeof(S2CCancelPrepareGame));
    }

    /// <summary>
    /// 退出房间
    /// </summary>
    public void QuitRoomReq()
    {
        var req = new C2SQuitRoom();
        Net.Instance().SendChannelMessage(req, C2SQuitRoom.GetProtocolType(), typeof(S2CQuitRoom));
    }

    /// <summary>
    /// 聊天
    /// </summary>
    /// <param name="content"></param>
    public void Chat(string content)
    {
        var req = new C2SRoomChat();
        req.Content = content;
        Net.Instance().SendChannelMessage(req, C2SRoomChat.GetProtocolType(), typeof(S2CRoomChat));
    }

    /// <summary>
    /// 邀请好友
    /// 每个位置只能邀请一个人
    /// </summary>
    /// <param name="friendID"></param>
    public void InviteFriendForGame(string friendID, int position)
    {
        // Positions 0 to 3 pass the check; any other value only logs an assertion, and the request
        // is still sent.
        LogModule.LogAssert(position >= 0 && position <= 3, "Error Position: " + position);

        var req = new C2SInviteFriendGame();
        req.FriendId = friendID;
        req.Position = position;
        Net.Instance().SendChannelMessage(req, C2SInviteFriendGame.GetProtocolType());  // 返回的消息结构体大小为0，无法绑定
    }

    /// <summary>
    /// 在线好友房 获得在线好友
    /// </summary>
    public void GetOnLineFriends()
    {
        var req = new C2SGetFriendStatus();
        Net.Instance().SendChannelMessage(req, C2SGetFriendStatus.GetProtocolType(), typeof(S2CGetFriendStatus));
    }

    // 解锁好友房位置
    public void UnlockPosition()
    {
        var req = new C2SUnLockPosition();
        Net.Instance().SendChannelMessage(req, C2SUnLockPosition.GetProtocolType(), typeof(S2CUnLockPosition));
    }

    // 快速匹配
    public void GetRandomPlayer()
    {
        var req = new C2SGetRandomPlayer();
        Net.Instance().SendChannelMessage(req, C2SGetRandomPlayer.GetProtocolType(), typeof(S2CGetRandomPlayer));
    }

    public bool AmIHost()
    {
        return myPlayerIndex == hostPlayerIndex;
    }

    public PlayerIntroDTO GetMyself()
    {
        LogModule.LogAssert(myPlayerIndex != PlayerEnum.None, "My Player Index is None!");
        PlayerIntroDTO dto = null;
        LogModule.LogAssert(curPlayerIntroDTODict.TryGetValue(myPlayerIndex, out dto), "Not Contains: " + myPlayerIndex);
        return dto;
    }

    public void ResetData()
    {
        // RoomType.Random and the None indexes are the cleared markers that DataHasClear checks.
        roomType = RoomType.Random;
        myPlayerIndex = PlayerEnum.None;
        hostPlayerIndex = PlayerEnum.None;
        randomHasClick = false;
        if(curPlayerIntroDTODict != null)
        {
            curPlayerIntroDTODict.Clear();
            curPlayerIntroDTODict = null;
        }
        invitedFriendList.Clear();

        // 如果没开始游戏 道具将退回玩家
        if(quitCanAddPropCost)
        {
            // For example, with propCost 50 and the flag still set, 50 gold is returned. propCost
            // then drops to 0 and the flag to false, so a second reset refunds nothing.
            DataModule.Instance().MySelfDAO.Gold += this.propCost;
        }
        quitCanAddPropCost = false;
        propCost = 0;

        canWarnHostQuit = true;
        isInvited = false;
        isAutoQuit = false;
        
        if(fightLevelData != null)
        {
            fightLevelData.ToEnterFightCondition();
        }
        
        if(battleID != null)
        {
            // When a battle config is known, mapID goes back to the entry at index 1 of its map
            // list, so that list needs at least two entries.
            mapID = config.Config.Instance().GetFightingBattleConfig(battleID).MapList[1];
        }

    }

    public bool DataHasClear()
    {
        // True only while all of ResetData's markers are still in place; InitRoomData with a
        // non-null dictionary makes it false.
        return this.curPlayerIntroDTODict == null
            && this.roomType == RoomType.Random
            && this.myPlayerIndex == PlayerEnum.None
            && this.hostPlayerIndex == PlayerEnum.None;
    }

    public void SetPlayerStatus(PlayerEnum playerIdx, PlayerStatus status)
    {
        // Unknown player indexes are ignored.
        if(curPlayerIntroDTODict.ContainsKey(playerIdx))
        {
            curPlayerIntroDTODict[playerIdx].Status = status;
        }
    }

    // 清除本地存储的UsefulChar数据
    public void ClearUsefulChar()
    {
        var path = UnityEngine.Application.persistentDataPath;
        var fullpath = System.IO.Path.Combine(path, "UsefulChar");
        if (System.IO.File.Exists(fullpath))
        {
            System.IO.File.Delete(fullpath);
        }
    }

    /// <summary>
    /// An AI room wins over the other flags. Otherwise the creation and team flags pick one of four
    /// windows: created plus team gives CreatTeamRoom, and neither gives QuickRoom. The result is
    /// also stored in pushRoomWindow.
    /// </summary>
    public Window GetPushWindow(bool isCreat, bool isTeam, bool isAI)
    {
        Window window = Window.NULL;
        if(isAI)
        {
            window = Window.AI;
        }
        else if(isCreat && isTeam)
        {
            window = Window.CreatTeamRoom;
        }
        else if(isCreat && !isTeam)
        {
            window = Window.CreatRoom;
        }
        else if(!isCreat && isTeam)
        {
            window = Window.QuickTeamRoom;
        }
        else 
        {
            window = Window.QuickRoom;
        }
        pushRoomWindow = window;
        return window;
    }

    public long preRegistTime;
    public void RoomRegistTime()
    {
        // The timer is registered at an absolute time: with playerLeftTime 15 and a current time
        // of 1000 it fires at 1015, and that value is also kept in preRegistTime.
        TimerModule.Instance().RegisterTimer(playerLeftTime + Utility.GetCurSystemTime(),new TimerCallback(RoomTimeQuit));
        UnityEngine.Debug.Log("registTime:" + playerLeftTime.ToString() + "time:" + (playerLeftTime + Utility.GetCurSystemTime()).ToString());
        preRegistTime = playerLeftTime + Utility.GetCurSystemTime();
    }

    public void RoomUnRegistTime()
    {
        // A new delegate for the same method removes the one registered earlier, because delegates
        // compare by method and target.
        TimerModule.Instance().UnRegisterTimer(new TimerCallback(RoomTimeQuit));
        // The time left is kept with a floor of 1. Unregistering at 1010 against a deadline of
        // 1015 leaves 5, and unregistering at 1020 leaves 1, so the next registration never starts
        // from zero or a negative value.
        playerLeftTime = Math.Max(preRegistTime - Utility.GetCurSystemTime(), 1);
    }

    private void RoomTimeQuit()
    {
        QuitRoomReq();
        // Marks the quit as timer-driven; ResetData clears the flag.
        isAutoQuit = true;
    }

    // 本地玩家是房主,且没有正在等待的选项时是true
    public bool CanHostRegist()
    {
        return AmIHost() && IsAllPrepared();
    }

    // 本地玩家不是房主,且正在等待选项时是true
    public bool CanPlayerRegist()
    {
        return !AmIHost() && GetMyself().Status == PlayerStatus.Preparing;
    }
}
