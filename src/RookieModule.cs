/*
 * Runs the rookie tutorial as a whole. RookieModule is a lazily created singleton, and its
 * constructor registers RookieFinishTeachingHandler for the server's S2CNewBeeFinish reply.
 * StartTeaching builds and caches a fight snapshot with an NPC as P1 and the player as P2. Start
 * then queues four teachings and plays them one at a time, each calling HandleTeachingDoneCallback
 * when its action queue empties. After the last teaching, FinishRookieTeaching notifies the
 * server, and the handler later copies the returned diamonds and gold into local data.
 */
using UnityEngine;
using Thrift.Collections;
using System.Collections.Generic;
using protocol;
using zillionaire.module.main;

#region Rookie Handler
public class RookieFinishTeachingHandler : IMessageHandler
{
    public void HandleMessage(AbsMessage message)
    {
        // The casts throw InvalidCastException if a message of another shape reaches this handler.
        ReceiverMessage serverMsg = (ReceiverMessage)message;
        S2CNewBeeFinish msg = (S2CNewBeeFinish)serverMsg.Base;
        DataModule.Instance().MySelfDAO.Diamond = msg.Curdiamond;
        DataModule.Instance().MySelfDAO.Gold = msg.CurGold;

        MainModule.Instance().BackFromrookie = true;
        // The bottom bar is refreshed only when both the window manager and the main window exist;
        // otherwise only the data fields change.
        if (WindowManagerBeh.Instance() != null)
        {
            AbsUIWindow window = WindowManagerBeh.Instance().GetWindow(Window.MAIN);
            if (window != null)
            {
                window.GetComponent<UIMainScript>().bottomAddScript.UpdateBottom();
            }
        }
    }
}
#endregion

#region Rookie Module
public class RookieModule
{
    private static RookieModule instance = null;
    /// <summary>
    /// The player is P2 and the NPC is P1, matching the PlayerIndex values set in the init helpers.
    /// </summary>
    private PlayerEnum rookiePlayerIndex = PlayerEnum.P2;
    private PlayerEnum npcPlayerIndex = PlayerEnum.P1;
    
    private Queue<AbsTeaching> teachingQueue = new Queue<AbsTeaching>();

    /// <summary>
    /// Null until StartTeaching runs, and GetPlayerDTOList reads it directly, so StartTeaching must
    /// come first.
    /// </summary>
    private FightSnapshootDTO snapshootDTO = null;
    public FightSnapshootDTO SnapshootDTO
    {
        get
        {
            return snapshootDTO;
        }
    }


    /// <summary>
    /// 开始新手指引
    /// </summary>
    public void StartTeaching()
    {
        // Each call builds a new snapshot and replaces any earlier one.
        snapshootDTO = new FightSnapshootDTO();
        snapshootDTO.BattleConfigId = "2";
        snapshootDTO.MapConfigId = "302";
        snapshootDTO.RoomType = RoomType.Two;
        snapshootDTO.RoomAsset = 1000000;
        snapshootDTO.LeftTime = 1000;
        snapshootDTO.PlayerList = new List<PlayerDTO>();

        PlayerDTO npc = InitNPCPlayerDTO();
        // The rookie's hero config comes from the player's current hero, looked up by
        // MySelfDAO.HeroId.
        string heroConfId = DataModule.Instance().MyHeroDAO.GetHeroById(DataModule.Instance().MySelfDAO.HeroId).ConfigId;
        string nickName = DataModule.Instance().MySelfDAO.NickName;
        PlayerDTO rookie = InitRookiePlayerDTO(heroConfId, nickName);

        // The NPC is added before the rookie, so the list order is P1 then P2.
        snapshootDTO.PlayerList.Add(npc);
        snapshootDTO.PlayerList.Add(rookie);

        FightModule.Instance().CacheFightSnapshootData(snapshootDTO, -1, -1);
    }

    /// <summary>
    /// Clearing first means a repeated call restarts from the first teaching. The four teachings
    /// are enqueued in play order, tile touch is switched off, and the first one starts through
    /// HandleTeachingDoneCallback.
    /// </summary>
    public void Start()
    {
        teachingQueue.Clear();
        teachingQueue.Enqueue(new BasicTeaching());
        teachingQueue.Enqueue(new GroupWinTeaching());
        teachingQueue.Enqueue(new LineWinTeaching());
        teachingQueue.Enqueue(new ScenicWinTeaching());

        TileLayerBeh.Instance().IsAllowedTouch = false;

        HandleTeachingDoneCallback();
    }

    /// <summary>
    /// Called once from Start and once by each teaching when it ends. With four teachings queued,
    /// the fifth call finds the queue empty and finishes the tutorial.
    /// </summary>
    public void HandleTeachingDoneCallback()
    {
        if (teachingQueue.Count > 0)
        {
            AbsTeaching teaching = teachingQueue.Dequeue();
            teaching.Start();
        }
        else
        {
            FinishRookieTeaching();
        }
    }

    #region Rookie Action interface
    /// <summary>
    /// Sends the finish request with both flags set, shows the finish panel and turns PlayMainAudio
    /// off. Local gold and diamonds change later, when RookieFinishTeachingHandler receives the
    /// reply.
    /// </summary>
    public void FinishRookieTeaching()
    {
        C2SNewBeeFinish request = new C2SNewBeeFinish();
        request.NewBeeUIFinish = true;
        request.NewBeeFinish = true;
        Net.Instance().SendChannelMessage(request, C2SNewBeeFinish.GetProtocolType());

        UIRookieFightSceneBeh uiView = UIRookieFightSceneBeh.Instance();
        uiView.finishTeachingPanel.Show();

        MainModule.Instance().PlayMainAudio = false;
    }

    public List<PlayerDTO> GetPlayerDTOList()
    {
        return snapshootDTO.PlayerList;
    }

    public HeroBeh GetNPC()
    {
        return FightModule.Instance().GetHeroBeh(npcPlayerIndex);
    }

    public HeroBeh GetRookie()
    {
        return FightModule.Instance().GetHeroBeh(rookiePlayerIndex);
    }

    /// <summary>
    /// Uses a different FightModule lookup from GetHero. The actions use the selected hero for
    /// moves, builds and cash scrolls, and GetHero for cash reads and payment targets.
    /// </summary>
    public HeroBeh GetSelectedHero(PlayerEnum playerIndex)
    {
        return FightModule.Instance().GetCurSelectedHeroBeh(playerIndex);
    }

    public HeroBeh GetHero(PlayerEnum playerIndex)
    {
        return FightModule.Instance().GetHeroBeh(playerIndex);
    }
    #endregion
    #region  initial function

    /// <summary>
    /// NPC: P1, team T1, 2000000 asset and cash, with fixed dice and hero config ids and a
    /// translated nickname.
    /// </summary>
    private PlayerDTO InitNPCPlayerDTO()
    {
        string NPCNickName = config.Config.GetTranslateDescription("8010013");///导师
        DiceDTO diceDTO = InitDiceDTO("NPCDice", "300001", 1);
        HeroDTO heroDTO = InitHeroDTO("NPCHero", "101540", 0, 1);
        PlayerDTO npc = InitPlayerDTO(PlayerEnum.P1, "NPC", NPCNickName, diceDTO, TeamEnum.T1, 2000000, 2000000, 0, heroDTO);

        return npc;
    }
    /// <summary>
    /// Same values as the NPC but on P2 and team T2, with the player's hero config and nickname.
    /// </summary>
    private PlayerDTO InitRookiePlayerDTO(string heroConfID, string nickName)
    {
        DiceDTO diceDTO = InitDiceDTO("RookieDice", "300001", 1);
        HeroDTO heroDTO = InitHeroDTO("RookieHero", heroConfID, 0, 1);
        PlayerDTO rookie = InitPlayerDTO(PlayerEnum.P2, "Rookie", nickName, diceDTO, TeamEnum.T2, 2000000, 2000000, 0, heroDTO);

        return rookie;
    }

    private DiceDTO InitDiceDTO(string id, string confID, int level)
    {
        LogModule.LogAssert(!string.IsNullOrEmpty(id), "ID is NULL");
        LogModule.LogAssert(!string.IsNullOrEmpty(confID), "Dice Config ID is NULL");

        DiceDTO dto = new DiceDTO()
        {
            Id = id,
            ConfigId = confID,
            Level = level
        };

        return dto;
    }

    private HeroDTO InitHeroDTO(string id, string confID, int exp, int level)
    {
        LogModule.LogAssert(!string.IsNullOrEmpty(id), "ID is NULL");
        LogModule.LogAssert(!string.IsNullOrEmpty(confID), "Hero Config ID is NULL");

        HeroDTO dto = new HeroDTO()
        {
            Id = id,
            ConfigId = confID,
            Exp = exp,
            Level = level
        };

        return dto;
    }

    /// <summary>
    /// CurTileIndex is fixed at 0, so both players start on tile 0. Every other field not passed in
    /// starts at zero, false or Playing.
    /// </summary>
    private PlayerDTO InitPlayerDTO(PlayerEnum playerIndex, string userID, string nickName, DiceDTO diceDTO, TeamEnum teamIndex, int asset, int cash, int curRing, HeroDTO heroDTO)
    {
        PlayerDTO dto = new PlayerDTO()
        {
            PlayerIndex = playerIndex,
            UserID = userID,
            NickName = nickName,
            Dice = diceDTO,
            CurTileIndex = 0,
            TeamIndex = teamIndex,
            Asset = asset,
            Cash = cash,
            CurRing = curRing,
            Hero = heroDTO,
            GoldLoanTimes = 0,
            DiamondLoanTimes = 0,
            IsDoubleTollBuff = false,
            IsAuto = false,
            Status = PlayerStatus.Playing,
            OddEvenTimes = 0,
            SpecialCostDiscount = 0,
            BuildDiscount = 0,
            PurchaseDiscount = 0,
            TollDiscount = 0,
            MaxCup = 0,
        };

        return dto;
    }

    #endregion

    /// <summary>
    /// Creates the instance on first use. Because the constructor registers the finish handler, the
    /// handler is in place once Instance has been called.
    /// </summary>
    public static RookieModule Instance()
    {
        if (instance == null)
        {
            instance = new RookieModule();
        }

        return instance;
    }

    /// <summary>
    /// Private, so Instance is the only way to create the module, and the handler is registered
    /// once per instance.
    /// </summary>
    private RookieModule()
    {
        Logic.Instance().Register<S2CNewBeeFinish>(new RookieFinishTeachingHandler());
    }
}
#endregion
