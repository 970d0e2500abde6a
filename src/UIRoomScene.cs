/*
 * Base window for the pre-battle room, shared by the created, quick and team room screens, which
 * override OnRoomEnable and the random-match and unlock hooks. On enable it leaves at once if the
 * room data has been cleared. Otherwise it fills the battle title, cost, mode and map from config,
 * reports the load to Logic, resets the panels and calls OnRoomEnable. StartRoom seats the
 * players, sets the start or ready button for host or guest, and starts a once-per-second
 * countdown check. The per-event methods then keep slots, the button, the prop mask and the
 * diamond button in step with joins, leaves and ready changes.
 */
using System;
using System.Collections.Generic;
using protocol;
using UnityEngine;
using zillionaire.common;
using zillionaire.uicommon;

public class UIRoomScene : AbsUIWindow
{
    #region ui变量

    /// <summary>
    /// Holds the player slot items and PlayerIntroPosDic, which maps each PlayerEnum to its slot
    /// index in lists.
    /// </summary>
    [SerializeField]
    public UIRoomPlayerBeh playerBeh = null;

    public UIButton startGameBtn = null;
    public UILabel startGameLabel = null;

    /// <summary>
    /// 通用下方功能按钮
    /// </summary>
    public UIBottomAddScript bottomAdd = null;

    public UISprite fightLevelSprite = null;
    public UILabel fightCostLabel = null;
    public UILabel fightLevelLabel = null;
    public UILabel mapLabel = null;
    public UILabel hostQuitTime = null;

    /// <summary>
    /// 战斗时间提醒
    /// </summary>
    public GameObject quitTimeObj = null;
    public GameObject quitTimeAnima = null;

    public UISprite maskPropSprite = null;

    public RoomPropScript roomPropScript = null;

    public UIDialoguePanel dialoguePanel = null;

    public RoomGetChanceCardScript chanceCardScript = null;

    public RoomAddFriendScript addFriendPanel = null;

    public ClockStatus clockStatus = null;

    public UIButton randomBtn = null;
    public UILabel randomBtnLabel = null;

    /// <summary>
    /// 创建房间的券提示
    /// </summary>
    public CreatTicketWarnBeh creatTicketHelpPanel = null;

    /// <summary>
    /// 特效根结点
    /// </summary>
    public UIRoot mainEffectRoot = null;

    /// <summary>
    /// 主界面图片,包含 地图信息、绑定图标、menubar图标、战斗几人模式
    /// </summary>
    public UIPanel mainTopPanel = null;

    /// <summary>
    /// 主界面mask,战斗中出现的白色mask
    /// </summary>
    public UIPanel maskPanel = null;
    #endregion

    private const string cloverAnimaPath = "Prefabs/EnterRoom/CloverAnima";

    /// <summary>
    /// Translated texts loaded in OnAwake; UpdateStartGameBtn compares its label argument with
    /// startText, so host calls pass this field.
    /// </summary>
    protected string readyText = string.Empty;
    protected string prepareText = string.Empty;
    protected string startText = string.Empty;
    protected string freeKillText = string.Empty;
    protected string teamKillText = string.Empty;
    protected string hostQuitWarnText = string.Empty;
    private long preRegistTime = 0;

    /// <summary>
    /// Set true in OnMonoEnable after the load-done message is sent.
    /// </summary>
    public bool HasLoadDone{get;set;}

    public override void OnAwake()
    {
        readyText = config.Config.GetTranslateDescription("6000021");
        prepareText = config.Config.GetTranslateDescription("6000020");
        startText = config.Config.GetTranslateDescription("6000019");
        freeKillText = config.Config.GetTranslateDescription("6000022");
        teamKillText = config.Config.GetTranslateDescription("6000023");
        hostQuitWarnText = config.Config.GetTranslateDescription("6010014");
    }

    public virtual void OnRoomEnable()
    {

    }

    public override void OnMonoEnable()
    {
        // When the room data is already cleared, the window pops itself and none of the setup
        // below runs.
        if (RoomModule.Instance().DataHasClear())
        {
            //当退出房间时， 返回最后一个UIwindow
            WindowManagerBeh.Instance().PopWindow();
            return;
        }
        //战斗剩余时间默认关闭
        quitTimeObj.SetActive(false);
        maskPropSprite.gameObject.SetActive(false);
        mainTopPanel.gameObject.SetActive(false);

        String configId = RoomModule.Instance().battleID;
        config.FightingBattleConfig battleConfig = config.Config.Instance().GetFightingBattleConfig(configId);
        fightLevelSprite.spriteName = battleConfig.TitlePic;
        fightCostLabel.text = battleConfig.BattleType;
        // Team rooms show teamKillText; all other room types show freeKillText.
        fightLevelLabel.text = RoomModule.Instance().RoomType == RoomType.Team?teamKillText: freeKillText;
        mapLabel.text = config.Config.GetTranslateDescription(config.Config.Instance().GetFightMapConfig(RoomModule.Instance().mapID).RoomDic);

        Logic.Instance().SendMessage(new RoomSceneLoadDoneMessage());
        LogModule.Log("Enter room scene!");
        HasLoadDone = true;

        //关闭的panel
        dialoguePanel.dialoguePanel.gameObject.SetActive(false);
        dialoguePanel.editorCharPanel.gameObject.SetActive(false);
        addFriendPanel.gameObject.SetActive(false);
        chanceCardScript.getCardPanel.gameObject.SetActive(false);
        chanceCardScript.getCardAgainPanel.gameObject.SetActive(false);
        mainEffectRoot.gameObject.SetActive(false);
        
        //打开的UI
        bottomAdd.gameObject.SetActive(true);
        bottomAdd.UpgradeEffectHandle();
        bottomAdd.CheckLevelOpenFunc(false);
        // Subclass setup runs after the bottom bar is prepared and before the shared map selector
        // and common UI are closed.
        OnRoomEnable();

        WindowCommonUI.Instance().selectMapBeh.gameObject.SetActive(false);
        WindowCommonUI.Instance().CloseTotalObj();

        playerBeh.inviteFriendPanel.gameObject.SetActive(false);
        maskPanel.gameObject.SetActive(false);
        chanceCardScript.getCardAgainPanel.lessGoldPanel.gameObject.SetActive(false);
        RoomModule.Instance().quitCanAddPropCost = true;
    }

    /// <summary>
    /// 显示倒计时
    /// </summary>
    private void HandleLeftQuitTime()
    {
        // While everyone is ready, the host's clock shows preRegistTime minus the current time.
        // The host-quit warning is scheduled 5 seconds later, once per ready period, because
        // canWarnHostQuit is cleared here and set again only when someone is no longer ready.
        if (RoomModule.Instance().AmIHost() && ! RoomModule.Instance().DataHasClear() )
        {
            if (RoomModule.Instance().IsAllPrepared())
            {
                clockStatus.ShowClockNum(RoomModule.Instance().preRegistTime - Utility.GetCurSystemTime());

                if (RoomModule.Instance().canWarnHostQuit) {
                    Invoke("HostQuitWarn", 5);
                    RoomModule.Instance().canWarnHostQuit = false;
                }
            }
            else 
            {
                RoomModule.Instance().canWarnHostQuit = true;
                clockStatus.Close();
            }
        }
        else if (RoomModule.Instance().CanPlayerRegist() && ! RoomModule.Instance().DataHasClear())
        {
            clockStatus.ShowClockNum(RoomModule.Instance().preRegistTime - Utility.GetCurSystemTime());
        } else {
            clockStatus.Close();
        }
    }

    private void HostQuitWarn()
    {
        WindowCommonUI.Instance().TipsScreenCenter(WindowCommonUI.Instance().transform, hostQuitWarnText, false);
    }

    /// <summary>
    /// 总控制函数
    /// </summary>
    /// <param name="playerIntroDic"></param>
    public void StartRoom(Dictionary<PlayerEnum, protocol.PlayerIntroDTO> playerIntroDic)
    {
        //显示头像
        int i = 0;
        // Each DTO is placed in the slot that PlayerIntroPosDic gives for its player index; a
        // missing key makes the indexer throw.
        foreach (var item in playerIntroDic)
        {
            playerBeh.lists[playerBeh.PlayerIntroPosDic[item.Key]].Show(item.Value);
            i++;
        }
        
        if (RoomModule.Instance().AmIHost())
        {
            // The host's start button is enabled only when IsAllPrepared reports every player
            // ready.
            bool isAllPrepared = RoomModule.Instance().IsAllPrepared();
            UpdateStartGameBtn(isAllPrepared, startText);
        }
        else
        {
            // Guests see a toggle: "prepare" when Preparing and "ready" when Ready. Any other status
            // leaves the button untouched.
            PlayerStatus status = RoomModule.Instance().GetMyself().Status;
            switch (status)
            {
                case PlayerStatus.Preparing:
                    //显示 不准备的button
                    UpdateStartGameBtn(true, prepareText);
                    break;
                case PlayerStatus.Ready:
                    UpdateStartGameBtn(true, readyText);
                    maskPropSprite.gameObject.SetActive(true);
                    break;
            }
        }

        // HandleLeftQuitTime runs almost at once and then every second, until CancelGetQuitTime or
        // the host's start click cancels it.
        InvokeRepeating("HandleLeftQuitTime", 0.01f, 1);
    }

    /// <summary>
    /// 房主准备发起战斗时候按下按钮的响应
    /// </summary>
    public void OnOKButtonClick()
    {
        if (RoomModule.Instance().AmIHost())
        {
            // On the host path, the fight request goes out, input is masked, the button is
            // disabled, the room timer is unregistered and the leave time switches to
            // HostQuitRoomDuration, all before the countdown stops.
            LogModule.LogAssert(RoomModule.Instance().IsAllPrepared(), "everyone is not all ready,but host click the startGame!");
            RoomModule.Instance().PrepareFight();

            maskPropSprite.gameObject.SetActive(true);
            maskPanel.gameObject.SetActive(true);
            UpdateStartGameBtn(false, startText);
            RoomModule.Instance().RoomUnRegistTime();
            RoomModule.Instance().playerLeftTime = RoomModule.Instance().HostQuitRoomDuration;
            clockStatus.Close();
            CancelInvoke("HandleLeftQuitTime");
        }
        else 
        {
            LogModule.LogAssert(RoomModule.Instance().GetMyself() != null, "im click the readyBtn,my playerIntroDTO is null");
            PlayerStatus myStatus = RoomModule.Instance().GetMyself().Status;
            // A guest's click toggles: Preparing sends PrepareFight, Ready sends
            // CancelPrepareFight, and any other status is only logged.
            if (myStatus == PlayerStatus.Preparing)
            {
                RoomModule.Instance().PrepareFight();
            }
            else if (myStatus == PlayerStatus.Ready)
            {
                RoomModule.Instance().CancelPrepareFight();
            }
            else 
            {
                LogModule.LogException("playerStatus has ex!" + myStatus, null);
            }
        }
    }

    public void NewPlayerEnteredRoom(PlayerIntroDTO playerIntroDTO)
    {
        int position = playerBeh.PlayerIntroPosDic[playerIntroDTO.PlayerIndex];
        // The target slot is expected to be empty before Show fills it.
        LogModule.LogAssert(playerBeh.lists[position].PlayerDTO == null, "new player enter room error: this position has player:" + playerIntroDTO.PlayerIndex);
        playerBeh.lists[position].Show(playerIntroDTO);
        //1.房间的第三个位置出现， 房间出现随机匹配按钮，
        //2.人数减少，随机匹配按钮恢复成可以点击
        SetRandomBtnStatus();
    }

    public void QuitedHostPlayer(PlayerEnum playerIndex, PlayerEnum hostIndex)
    {
        LogModule.LogAssert(playerIndex != hostIndex, "quitHost error: the quit player is not host " + playerIndex + "-" +hostIndex);
        QuitedPlayer(playerIndex);
        // After the leaver's slot is cleared, the slot of the player now at hostIndex switches to
        // host UI.
        int position = playerBeh.PlayerIntroPosDic[hostIndex];
        playerBeh.lists[position].ShowHostUI();
    }

    public void QuitedPlayer(PlayerEnum playerIndex)
    {
        int position = playerBeh.PlayerIntroPosDic[playerIndex];
        playerBeh.lists[position].Leave();
        // A departure leaves the host's start button disabled, unmasks props, re-enables the
        // diamond button and drops any pending host-quit warning.
        if (RoomModule.Instance().AmIHost())
        {
            UpdateStartGameBtn(false, startText);
            maskPropSprite.gameObject.SetActive(false);
            bottomAdd.addDiamondBtn.collider.enabled = true;
            CancelInvoke("HostQuitWarn");
        }
        //1.房间的第三个位置出现， 房间出现随机匹配按钮，
        //2.人数减少，随机匹配按钮恢复成可以点击
        SetRandomBtnStatus();
    }

    public void CancelPreparePlayer(PlayerEnum playerIndex)
    {
        //当房主看见这个消息时，说明已经有人进入这个房间了，有没有准备过
        int position = playerBeh.PlayerIntroPosDic[playerIndex];
        playerBeh.lists[position].PrepareFight(false);
        // If the local player cancelled, the prop mask is lifted and the button reverts to the
        // prepare label; if the host sees another player cancel, the start button follows
        // IsAllPrepared again.
        if (playerIndex == RoomModule.Instance().MyPlayerIndex)
        {
            maskPropSprite.gameObject.SetActive(false);
            bottomAdd.addDiamondBtn.collider.enabled = true;
            UpdateStartGameBtn(true, prepareText);
        }
        else if(RoomModule.Instance().AmIHost())
        {
            //有人取消准备， 所有人都没有处理， 则把按钮置灰
            bool isAllPrepared = RoomModule.Instance().IsAllPrepared(); 
            UpdateStartGameBtn(isAllPrepared, startText);
            CancelInvoke("HostQuitWarn");
        }
    }

    public void ReadyPlayer(PlayerEnum playerIndex)
    {
        int position = playerBeh.PlayerIntroPosDic[playerIndex];
        playerBeh.lists[position].PrepareFight(true);
        if (playerIndex == RoomModule.Instance().MyPlayerIndex)
        {
            UpdateStartGameBtn(true, readyText);
            maskPropSprite.gameObject.SetActive(true);
            bottomAdd.addDiamondBtn.collider.enabled = false;
        }
        else if (RoomModule.Instance().CanHostRegist() && WindowManagerBeh.Instance().GetCurrentUIWindow<UIRoomScene>() != null)
        {
            //房主接受到这个消息时， roomwindow 肯定打开了。
            //其他玩家点击了准备， 则允许开始游戏按钮点击
            UpdateStartGameBtn(true, startText);
        }
    }

    public void ShowChat(PlayerEnum playerIdx, string context)
    {
        //界面
        playerBeh.ShowChat(playerIdx, context);
        // The nickname comes from CurPlayerIntroDTODict, so the sender's index must be present or
        // the indexer throws.
        dialoguePanel.ShowChat(playerIdx, RoomModule.Instance().CurPlayerIntroDTODict[playerIdx].NickName, context);
    }

    public void EnterFightScene()
    {
        int clover = DataModule.Instance().MySelfDAO.Clover;
        // The shown clover count is capped at CloverRecoverLimit: with a limit of 5, 8 clovers
        // show as 5 and 3 clovers show as 3.
        bottomAdd.SetCloverNum(clover > config.Config.Instance().GetConfigIntValue("CloverRecoverLimit") ? config.Config.Instance().GetConfigIntValue("CloverRecoverLimit") : clover);
        GameObject anima = UnityEngine.Object.Instantiate(Resources.Load(cloverAnimaPath)) as GameObject;
        startGameLabel.gameObject.AddParent(anima);
        maskPanel.gameObject.SetActive(true);
        // Input stays masked for the one second before EnterFight loads the fight loading scene.
        Invoke("EnterFight", 1.0f);
        if (!RoomModule.Instance().AmIHost())
        {
            // Only guests switch their leave time to PlayerQuitRoomDuration here; the host set
            // HostQuitRoomDuration when starting.
            RoomModule.Instance().playerLeftTime = RoomModule.Instance().PlayerQuitRoomDuration;
        }
    }

    private void EnterFight() {
        GameBeh.Instance().LoadLevel("FightLoadingScene");
    }

    public void AddFriendRsp(string inviteId)
    {
        addFriendPanel.OnCloseClick();
        playerBeh.AddFriendRsp(inviteId); 
        WindowCommonUI.Instance().TipsScreenCenter(this.transform, config.Config.GetTranslateDescription("6010002"), false);
    }
    public void UpdateStartGameBtn(bool enable, string labelText)
    {
        startGameLabel.text = labelText;
        startGameBtn.isEnabled = enable;
        // Whenever the label argument equals startText, the shown text is replaced by one of two
        // translated strings chosen by enable, so startText itself is never displayed.
        if (labelText == startText) {
            startGameLabel.text = enable?config.Config.GetTranslateDescription("6010035"):config.Config.GetTranslateDescription("6010037");
        }
        // Only disabling recolours the button here.
        if (enable == false)
            startGameBtn.UpdateColor(false, true);
    }
    
    public void OnCloseRoomClick() {
        RoomModule.Instance().QuitRoomReq();
    }
    public virtual void UnLockPosition()
    {

    }

    public virtual void ShowRandomRsp()
    {

    }

    public virtual void SetRandomBtnStatus()
    {

    }

    private void RoomTimeQuit()
    {
        RoomModule.Instance().QuitRoomReq();
        RoomModule.Instance().isAutoQuit = true;
    }

    /// <summary>
    /// 玩家主动选择离开房间，注销时间时间
    /// </summary>
    public void ManualQuitUnregistTime() {
        // The room timer is unregistered only when host or player registration is possible, but
        // the local countdown and warning invokes are always cancelled.
        if (RoomModule.Instance().CanHostRegist() || RoomModule.Instance().CanPlayerRegist()) {
            RoomModule.Instance().RoomUnRegistTime();
        }
        CancelGetQuitTime();
    }
    public void CreatTicketHelpClick() {
        creatTicketHelpPanel.gameObject.SetActive(true);
    }

    public void CancelGetQuitTime()
    {
        this.CancelInvoke("HandleLeftQuitTime");
        this.CancelInvoke("HostQuitWarn");
    }

    public void UpdateRandomBtnStatus(bool isEnable) {
        randomBtn.isEnabled = isEnable;
        // Enabled and disabled states use different translated labels, and disabling also greys
        // the button.
        randomBtnLabel.text = isEnable ? config.Config.GetTranslateDescription("6010034") : config.Config.GetTranslateDescription("6010036");
        if (isEnable == false) {
            randomBtn.UpdateColor(false, true);
        }
    }
}
