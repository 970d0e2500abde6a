using System.Collections.Generic;
using UnityEngine;
using protocol;
using zillionaire.uicommon;
using zillionaire.module.herocard;

namespace zillionaire.module.main
{
    /// <summary>
    /// 主界面Script. The main screen is made of parts that the scene fills in (player info, rank
    /// and mail panels, activities, check-in, first charge, redemption code, notice, settings,
    /// help); the parts' buttons call the listeners below, and the server reply handlers call the
    /// methods below to refresh the part they concern. Friend, mail and rank rows are kept by id so
    /// a reply can update or remove its own row.
    /// </summary>
    public class UIMainScript : AbsUIWindow
    {
        public UIBottomAddScript bottomAddScript;//底部显示

        public GameObject Top;
        public GameObject Effect;

        //玩家信息
        public InfoPanelScript infoPanel;
        public NewCardsButtonScript newCardsButton;

        //好友排行，邮件数量
        public RankPanelScript rankPanel;
        public GameObject friendRankItemPrefab;
        public GameObject friendRewardGrid;
        public GameObject friendRewardItemPrefab;

        //总排行
        public GameObject allRankGrid;
        public GameObject allRankItemPrefab;
        public GameObject noRank;

        //排行奖励
        public RankRewardPanelScript rankRewardPanel;

        //战绩
        public RecordPanelScript recordPanel;
        public UIInput commentInput;

        //他人信息
        public OtherPersonScript otherPerson;

        //邮件，体力
        public MailScript mailScript;
        public GameObject mailItemPrefab;
        public GameObject cloverMailItemPrefab;

        //活动
        public ActivityTagScript vipTag;
        public ActivityTagScript loopGiftTag;
        public ActivityVipScript vipPanel;
        public ActivityLoopGiftScript loopGiftPanel;
        public ActivityContinueLoginScript continueLoginPanel;
        public ActivityPanelScript activityPanel;
        public ActivityRewardPanelScript activityRewardPanel;
        public NewItemScript leftButtonTip;

        //签到
        public RegistrationScript registration;
        public RegistrationItemScript[] registrationItems;

        //首充奖励
        public FirstChargeRewardScript firstChargeReward;

        //兑换码
        public RedemptionCodeScript redemptionCode;

        //公告
        public AnnouncementPanelScript announcement;

        //反馈
        public UISettingFeedback feedback;

        //帮助
        public UIHelpScript help;

        //设置：音乐，音效，省电
        public GameObject settingPanel;
        public UISettingSwitchButton musicSwitch;
        public UISettingSwitchButton effectSwitch;
        public UISettingSwitchButton powerSaveSwitch;

        /// <summary>
        /// Rows by friend id, mail id, clover mail id and overall rank.
        /// </summary>
        private Dictionary<string, GameObject> friendRankDict = new Dictionary<string, GameObject>();
        private Dictionary<string, GameObject> friendRewardDict = new Dictionary<string, GameObject>();
        private Dictionary<string, GameObject> mailDict = new Dictionary<string, GameObject>();
        private Dictionary<string, GameObject> cloverMailDict = new Dictionary<string, GameObject>();
        private Dictionary<int, GameObject> allRankDict = new Dictionary<int, GameObject>();

        /// <summary>
        /// Refreshes every part from the stored data each time the main screen is shown; friend and
        /// mail rows are rebuilt, since replies that arrive elsewhere only change the stores.
        /// </summary>
        public override void OnMonoEnable()
        {
            Top.SetActive(true);
            Effect.SetActive(true);

            bottomAddScript.UpdateBottom();
            SetPlayerInfo();
            SetActivity();
            UpdateNewCards();
            UpdateVIPSpriteInMainScene(DataModule.Instance().MySelfDAO.VipLeftSeconds > 0);

            CreateFriendRank();
            mailScript.gameObject.SetActive(DataModule.Instance().MySelfDAO.EmailIsOpen);
            ClearMail();
            AddMail(DataModule.Instance().MyMailDAO.GetMailList());
            AddCloverMail();
            if (MainModule.Instance().NewMail)
            {
                SetNewMail();
            }

            AllRankReward();
            recordPanel.SetMyGreetintLabel(DataModule.Instance().MySelfDAO.Comment);
            SetActivityTip();
            SetLeftButtonTip();
            SetRegistration();

            // The notice opens once, the first time the main screen shows after the start.
            if (MainModule.Instance().FirstLogin)
            {
                MainModule.Instance().FirstLogin = false;
                if (DataModule.Instance().MySelfDAO.NoticeIsOpen)
                {
                    announcement.ShowAnnouncement(ResourceModule.NotificationURL);
                }
            }
        }

        public override void OnMonoDisable()
        {
            if (WindowCommonUI.Instance() != null)
            {
                WindowCommonUI.Instance().CloseAllAlert(true);
            }
            ClearFriendRank();
        }

        #region 玩家信息

        /// <summary>
        /// Name, dice and the equipped hero: its half card and a row for each ability it shows, the
        /// bar holding the dice's share too and the dice's bonus beside it.
        /// </summary>
        private void SetPlayerInfo()
        {
            UserDAO self = DataModule.Instance().MySelfDAO;
            infoPanel.SetPlayerNameLabel(self.NickName);

            DiceDTO dice = DataModule.Instance().MyDiceDAO.GetDice(self.UseDiceId);
            string diceConfigId = dice.ConfigId;
            config.BaseDiceConfig diceConfig = config.Config.Instance().GetBaseDiceConfig(diceConfigId);
            infoPanel.SetDiceInfo(zillionaire.module.dice.DiceModule.Instance().GetDiceIconBack(diceConfigId),
                zillionaire.module.dice.DiceModule.Instance().GetDiceIconFront(diceConfigId),
                diceConfig.Name);

            HeroDTO hero = DataModule.Instance().MyHeroDAO.GetHeroById(self.HeroId);
            config.BaseHeroConfig heroConfig = config.Config.Instance().GetBaseHeroConfig(hero.ConfigId);
            List<string> card = HeroCardModule.Instance().GetHalfHeroSpriteName(hero.Level, heroConfig);
            infoPanel.playerCardHalfScript.SetPlayerCardHalf(card[0], card[1], card[2], card[3], card[4], card[5], card[6]);
            int count = heroConfig.DisplayAbilityList.Count;
            float[] sliderValue = new float[count];
            string[] name = new string[count], num = new string[count], diceAdd = new string[count], fore = new string[count];
            for (int i = 0; i < count; i++)
            {
                string type = heroConfig.DisplayAbilityList[i].Type;
                float value = HeroCardModule.Instance().GetDiceSliderValue(type) + HeroCardModule.Instance().GetPropertySliderValue(hero.ConfigId, hero.Level, i);
                sliderValue[i] = HeroCardModule.Instance().GetSliderValue(value);
                fore[i] = HeroCardModule.Instance().GetSliderSprite(value);
                name[i] = config.Config.Instance().GetAbilityConfig(type).AbilityName;
                num[i] = heroConfig.DisplayAbilityList[i].Number[hero.Level - 1].ToString();
                config.DiceAbilitySubConfig diceAbility = diceConfig.AbilityList.Find(a => a.Type.Equals(type));
                diceAdd[i] = diceAbility == null ? string.Empty : "+" + diceAbility.Number[dice.Level - 1];
            }
            infoPanel.SetHeroInfo(sliderValue, name, num, diceAdd, fore);
        }

        /// <summary>
        /// 新卡数量
        /// </summary>
        public void UpdateNewCards()
        {
            int count = HeroCardModule.Instance().NewCardsCount;
            newCardsButton.SetNewCardsBtnLabel(count.ToString());
            newCardsButton.ShowNewCardsBtn(count > 0);
        }

        /// <summary>
        /// The VIP badge follows the player's name on the info panel and on the own rank row.
        /// </summary>
        public void UpdateVIPSpriteInMainScene(bool isVip)
        {
            infoPanel.SetVSprite(isVip);
            rankPanel.SetVSprite(isVip);
        }

        public void CommentRsp(string comment)
        {
            recordPanel.SetMyGreetintLabel(comment);
        }

        /// <summary>
        /// The profile: the dice in use (from the player's dice list), the unique id with the fights
        /// won of all fought, the greeting, the best cups and the win rate.
        /// </summary>
        public void UserInfoDetailRsp(UserInfoDetail userInfo)
        {
            otherPerson.gameObject.SetActive(true);
            string diceConfigId = userInfo.DiceList.Find(d => d.Id == userInfo.UserDiceId).ConfigId;
            otherPerson.SetOtherPersonDice(zillionaire.module.dice.DiceModule.Instance().GetDiceIconBack(diceConfigId), zillionaire.module.dice.DiceModule.Instance().GetDiceIconFront(diceConfigId));
            otherPerson.SetOtherPersonDiceNameLabel(config.Config.Instance().GetBaseDiceConfig(diceConfigId).Name);
            otherPerson.SetUniqueId(userInfo.UniqueId, userInfo.TotalFightWin + "/" + userInfo.TotalFightNum);
            otherPerson.SetGreetingLabel(userInfo.Comment);
            otherPerson.SetOtherPersonMaxCupPastLabel(userInfo.MaxTotalCup.ToString());
            otherPerson.SetOtherPersonMaxCupPerGameLabel(userInfo.MaxSingleCup.ToString());
            otherPerson.SetOtherWinRateLabel((userInfo.TotalFightNum == 0 ? 0 : userInfo.TotalFightWin * 100 / userInfo.TotalFightNum) + "%");
        }

        public void ServerFailed()
        {
            WindowCommonUI.Instance().TipsScreenCenter(transform, "对方所在服务器维护中", true);
        }

        #endregion

        #region 好友排行

        /// <summary>
        /// Friends are listed by cups, most first; the player's own row is the RankMine part and
        /// counts in the rank numbers. A friend with support from yesterday also gets a reward row.
        /// </summary>
        private void CreateFriendRank()
        {
            ClearFriendRank();

            UserDAO self = DataModule.Instance().MySelfDAO;
            List<FriendUserInfoDTO> friends = new List<FriendUserInfoDTO>(DataModule.Instance().MyFriendDAO.FriendsInfo);
            friends.Sort((a, b) => b.Cup.CompareTo(a.Cup));

            int myRank = 1;
            for (int i = 0; i < friends.Count; i++)
            {
                FriendUserInfoDTO friend = friends[i];
                if (friend.Cup > self.TotalCup)
                {
                    myRank++;
                }
                int rank = friend.Cup > self.TotalCup ? i + 1 : i + 2;
                string icon = config.Config.Instance().GetBaseHeroConfig(friend.UserHeroConfig).Icon;

                GameObject rankGO = UICommon.CreatePrefabOri(rankPanel.FriendRankGrid.transform, friendRankItemPrefab, rank.ToString("D4"));
                FriendRankItemScript rankItem = rankGO.GetComponent<FriendRankItemScript>();
                rankItem.SetFriendRankItem(friend.Cup.ToString(), icon, friend.NickName);
                rankItem.SetRankLabel(rank.ToString());
                rankItem.SetVSprite(friend.IsVip);
                rankItem.SetEnergyButton("GiveEnergyListener", gameObject, friend.UserId);
                // A click on the friend's portrait opens the profile.
                ButtonIdScript detail = rankItem.playerIcon.GetComponent<ButtonIdScript>();
                detail.messageReceiver = gameObject;
                detail.funcName = "FriendDetailListener";
                detail.id = friend.UserId;
                // Energy can be sent to each friend once.
                rankItem.energyButton.gameObject.SetActive(!DataModule.Instance().MyRankDAO.SendCloverUsers.Contains(friend.UserId));
                friendRankDict.Add(friend.UserId, rankGO);

                if (friend.YestdaySupport > 0)
                {
                    GameObject rewardGO = UICommon.CreatePrefabOri(friendRewardGrid.transform, friendRewardItemPrefab, rank.ToString("D4"));
                    FriendRewardItemScript rewardItem = rewardGO.GetComponent<FriendRewardItemScript>();
                    rewardItem.SetFriendRewardItem(friend.Cup.ToString(), icon, friend.NickName);
                    rewardItem.SetRankLabel(rank.ToString());
                    rewardItem.SetVSprite(friend.IsVip);
                    rewardItem.SetRewardButton("gold2", friend.YestdaySupport.ToString());
                    rewardItem.SetGetRewardButton(friend.UserId, "GetSupportListener", gameObject);
                    rewardItem.GetRewardButton.gameObject.SetActive(!DataModule.Instance().MyRankDAO.ReceivedSupportUsers.Contains(friend.UserId));
                    friendRewardDict.Add(friend.UserId, rewardGO);
                }
            }

            rankPanel.SetMineNameLabel(self.NickName);
            rankPanel.SetMineCupLabel(self.TotalCup.ToString());
            rankPanel.SetMineRankLabel(myRank.ToString());
            rankPanel.SetPortraitSprite(config.Config.Instance().GetBaseHeroConfig(DataModule.Instance().MyHeroDAO.GetHeroById(self.HeroId).ConfigId).Icon);

            rankPanel.FriendRankGrid.GetComponent<UIGrid>().repositionNow = true;
            friendRewardGrid.GetComponent<UIGrid>().repositionNow = true;
        }

        private void ClearFriendRank()
        {
            foreach (string id in friendRankDict.Keys)
            {
                Destroy(friendRankDict[id]);
            }
            friendRankDict.Clear();

            foreach (string id in friendRewardDict.Keys)
            {
                Destroy(friendRewardDict[id]);
            }
            friendRewardDict.Clear();
        }

        // The main screen's buttons to the other windows.
        private void DiceListener()
        {
            WindowManagerBeh.Instance().PushWindow(Window.DICE);
        }

        private void HeroListener()
        {
            WindowManagerBeh.Instance().PushWindow(Window.HERO);
        }

        private void ItemListener()
        {
            WindowManagerBeh.Instance().PushWindow(Window.ITEM);
        }

        private void FriendListener()
        {
            WindowManagerBeh.Instance().PushWindow(Window.FRIEND);
        }

        private void FightListener()
        {
            WindowManagerBeh.Instance().PushWindow(Window.FightLevel);
        }

        private void GiveEnergyListener(string friendId)
        {
            MainModule.Instance().SendCloverReq(friendId);
        }

        private void GetSupportListener(string friendId)
        {
            MainModule.Instance().GetSupportReq(friendId);
        }

        /// <summary>
        /// The friend whose profile was asked for; the profile's delete button removes that friend.
        /// </summary>
        private string detailFriendId = string.Empty;

        private void FriendDetailListener(string friendId)
        {
            detailFriendId = friendId;
            MainModule.Instance().UserInfoDetailReq(friendId);
        }

        private void DeleteFriendListener()
        {
            MainModule.Instance().DeleteFriendReq(detailFriendId);
        }

        private void CommentListener()
        {
            MainModule.Instance().CommentReq(commentInput.value);
        }

        /// <summary>
        /// 送体力成功. The friend's energy button goes away and the clover effect plays on the row.
        /// </summary>
        public void GiveEnergyRsp(string friendId)
        {
            if (friendRankDict.ContainsKey(friendId))
            {
                friendRankDict[friendId].GetComponent<FriendRankItemScript>().energyButton.gameObject.SetActive(false);
                rankPanel.PlaySendCloverAnim(friendRankDict[friendId].transform);
            }
        }

        /// <summary>
        /// 领取好友支援成功
        /// </summary>
        public void GetSupportRsp(string friendId)
        {
            if (friendRewardDict.ContainsKey(friendId))
            {
                friendRewardDict[friendId].GetComponent<FriendRewardItemScript>().GetRewardButton.gameObject.SetActive(false);
                rankPanel.PlayGoldSequenceAnim(friendRewardDict[friendId].transform);
            }
        }

        /// <summary>
        /// The friend store has already dropped the friend, so the list is rebuilt; when this player
        /// did the deleting, the profile panel it was done from is closed.
        /// </summary>
        public void DeleteFriendRsp(string friendId, bool isMine)
        {
            if (isMine)
            {
                otherPerson.gameObject.SetActive(false);
            }
            CreateFriendRank();
        }

        #endregion

        #region 总排行

        /// <summary>
        /// Adds one page of the overall rank; from is the rank of the first user. Rows are named by
        /// rank so the grid keeps them in order whichever way the pages arrive.
        /// </summary>
        public void UpdateAllRank(int from, int population, List<UserInfoDTO> users)
        {
            noRank.SetActive(false);

            for (int i = 0; i < users.Count; i++)
            {
                int rank = from + i;
                UserInfoDTO user = users[i];
                if (allRankDict.ContainsKey(rank))
                {
                    Destroy(allRankDict[rank]);
                    allRankDict.Remove(rank);
                }
                GameObject go = UICommon.CreatePrefabOri(allRankGrid.transform, allRankItemPrefab, rank.ToString("D8"));
                AllRankItemScript item = go.GetComponent<AllRankItemScript>();
                item.SetAllRankItem(user.Cup.ToString(), config.Config.Instance().GetBaseHeroConfig(user.UserHeroConfig).Icon, user.NickName);
                item.SetRankLabel(rank.ToString());
                item.SetVSprite(user.IsVip);
                allRankDict.Add(rank, go);
            }

            // The first and last user ids are where the next page up or down starts.
            if (users.Count > 0)
            {
                if (MainModule.Instance().AllRankUp == -1 || from < MainModule.Instance().AllRankUp)
                {
                    MainModule.Instance().AllRankUpId = users[0].UserId;
                }
                if (from + users.Count > MainModule.Instance().AllRankDown)
                {
                    MainModule.Instance().AllRankDownId = users[users.Count - 1].UserId;
                }
            }

            rankPanel.SetDownArrowActive(Mathf.Max(MainModule.Instance().AllRankDown, from + users.Count) <= population);
            allRankGrid.GetComponent<UIGrid>().repositionNow = true;
        }

        public void NoRank()
        {
            noRank.SetActive(true);
            rankPanel.SetDownArrowActive(false);
        }

        /// <summary>
        /// 总排行 (while open): the page around the player's own rank; the arrows load the pages above
        /// the first rank shown and below the last.
        /// </summary>
        private void AllRankListener()
        {
            if (!DataModule.Instance().MySelfDAO.RankIsOpen)
            {
                return;
            }
            MainModule.Instance().GetUserRankReq(RankType.Middle, DataModule.Instance().MySelfDAO.MyUserID);
        }

        private void AllRankUpListener()
        {
            MainModule.Instance().GetRankReq(true, MainModule.Instance().AllRankUp);
        }

        private void AllRankDownListener()
        {
            MainModule.Instance().GetRankReq(false, MainModule.Instance().AllRankDown);
        }

        #endregion

        #region 排行奖励

        /// <summary>
        /// Shows the current rank on the reward panel; the own row keeps the friend rank.
        /// </summary>
        public void RefreshRankReward(int rank, int population)
        {
            rankRewardPanel.SetMyRankRewardLabel(rank + "/" + population);
        }

        /// <summary>
        /// Last week's rank reward: claimable while open, not yet received and a rank exists. A rank
        /// that is not an index (IsIndex false) is a percentage.
        /// </summary>
        public void AllRankReward()
        {
            UserDAO self = DataModule.Instance().MySelfDAO;
            bool canGet = self.RankRewardIsOpen && !self.HasReceivedReward && self.LastWeekRank > 0;

            rankRewardPanel.SetRewardThingLabel(self.LastWeekRank > 0 ? self.LastWeekRank + (self.IsIndex ? string.Empty : "%") : string.Empty);
            rankRewardPanel.SetGetRewardBtnColliderActive(canGet);
            rankRewardPanel.SetRankRewardNotice(canGet);
            rankPanel.SetCanGetReward(rankPanel.canGetRewardLabel.text, canGet);

            long refreshTime = DataModule.Instance().MyRankDAO.GetRecordRefreshTime();
            rankPanel.SetRefreshLabel(UICommon.GetLeftTime(refreshTime), refreshTime > 0);
        }

        public void GetRankRewardRsp()
        {
            rankRewardPanel.SetGetRewardBtnColliderActive(false);
            rankRewardPanel.SetRankRewardNotice(false);
            rankPanel.SetCanGetReward(string.Empty, false);
        }

        /// <summary>
        /// 排行奖励面板: opened, while open, with the current rank asked for.
        /// </summary>
        private void RankRewardListener()
        {
            if (!DataModule.Instance().MySelfDAO.RankRewardIsOpen)
            {
                return;
            }
            rankRewardPanel.gameObject.SetActive(true);
            MainModule.Instance().GetCurrentRankReq();
        }

        private void GetRankRewardListener()
        {
            MainModule.Instance().GetRankRewardReq();
        }

        /// <summary>
        /// 战绩: the best cups and this week's wins of the fights, as S2CFightRecord stored them.
        /// </summary>
        private void RecordListener()
        {
            UserDAO self = DataModule.Instance().MySelfDAO;
            recordPanel.gameObject.SetActive(true);
            recordPanel.SetRecordMaxCupPastLabel(self.MaxTotalCup.ToString());
            recordPanel.SetRecordMaxCupPerGameLabel(self.MaxSingleCup.ToString());
            recordPanel.SetWeekSingleLabel(self.WeekSingleFightWin + "/" + self.WeekSingleFightNum);
            recordPanel.SetWeekGroupLabel(self.WeekTeamFightWin + "/" + self.WeekTeamFightNum);
        }

        #endregion

        #region 邮件

        /// <summary>
        /// Adds a row for each mail not shown yet; a click on the row claims its reward.
        /// </summary>
        public void AddMail(List<MailDTO> mails)
        {
            foreach (MailDTO mail in mails)
            {
                if (!mailDict.ContainsKey(mail.Id))
                {
                    GameObject go = UICommon.CreatePrefab(mailScript.mailGrid.transform, mailItemPrefab, mail.Id, mail.Id, "GetRewardListener", gameObject);
                    // System mail has no sender.
                    go.transform.Find("Label").GetComponent<UILabel>().text = mail.From == null ? string.Empty : mail.From.NickName;
                    mailDict.Add(mail.Id, go);
                }
            }
            mailScript.mailGrid.GetComponent<UIGrid>().repositionNow = true;
            SetMailCount();
        }

        public void AddCloverMail()
        {
            foreach (CloverMailDTO cloverMail in DataModule.Instance().MyMailDAO.GetCloverMailList())
            {
                if (!cloverMailDict.ContainsKey(cloverMail.Id))
                {
                    GameObject go = UICommon.CreatePrefab(mailScript.mailGrid.transform, cloverMailItemPrefab, cloverMail.Id, cloverMail.Id, "GetCloverListener", gameObject);
                    go.transform.Find("Label").GetComponent<UILabel>().text = cloverMail.From.NickName;
                    cloverMailDict.Add(cloverMail.Id, go);
                }
            }
            mailScript.mailGrid.GetComponent<UIGrid>().repositionNow = true;
            SetMailCount();
        }

        private void ClearMail()
        {
            foreach (string id in mailDict.Keys)
            {
                Destroy(mailDict[id]);
            }
            mailDict.Clear();

            foreach (string id in cloverMailDict.Keys)
            {
                Destroy(cloverMailDict[id]);
            }
            cloverMailDict.Clear();
        }

        private void RemoveMail(string id)
        {
            if (mailDict.ContainsKey(id))
            {
                Destroy(mailDict[id]);
                mailDict.Remove(id);
            }
            mailScript.mailGrid.GetComponent<UIGrid>().repositionNow = true;
            SetMailCount();
        }

        private void RemoveCloverMail(string id)
        {
            if (cloverMailDict.ContainsKey(id))
            {
                Destroy(cloverMailDict[id]);
                cloverMailDict.Remove(id);
            }
            mailScript.mailGrid.GetComponent<UIGrid>().repositionNow = true;
            SetMailCount();
        }

        private void GetRewardListener(string mailId)
        {
            MainModule.Instance().GetRewardReq(mailId);
        }

        private void GetCloverListener(string cloverMailId)
        {
            MainModule.Instance().GetCloverReq(cloverMailId);
        }

        /// <summary>
        /// 一键领取体力: as many clover mails as receives are left today.
        /// </summary>
        private void GetAllCloverListener()
        {
            int count = Mathf.Min(DataModule.Instance().MyMailDAO.GetCloverMailList().Count, DataModule.Instance().MySelfDAO.LeftReceiveCloverTimes);
            MainModule.Instance().GetAllCloverReq(count);
        }

        /// <summary>
        /// The oldest mail was dropped from the store because the mailbox was full.
        /// </summary>
        public void DeleteOldMail(string mailId)
        {
            RemoveMail(mailId);
        }

        /// <summary>
        /// 领取邮件奖励成功
        /// </summary>
        public void GetRewardRsp(string mailId)
        {
            RemoveMail(mailId);
        }

        /// <summary>
        /// 领取体力成功
        /// </summary>
        public void GetCloverRsp(string cloverMailId)
        {
            RemoveCloverMail(cloverMailId);
        }

        /// <summary>
        /// The handler has deleted every clover mail it received; their rows go too.
        /// </summary>
        public void GetAllCloverRsp()
        {
            List<string> ids = new List<string>(cloverMailDict.Keys);
            foreach (string id in ids)
            {
                if (DataModule.Instance().MyMailDAO.GetCloverMail(id) == null)
                {
                    RemoveCloverMail(id);
                }
            }
            SetMailCount();
        }

        /// <summary>
        /// Counts on the rank panel's mail button and on the mail panel. Get-all stays usable while
        /// clover mail is waiting and receives are left today.
        /// </summary>
        public void SetMailCount()
        {
            int mailCount = DataModule.Instance().MyMailDAO.GetMailList().Count;
            int cloverCount = DataModule.Instance().MyMailDAO.GetCloverMailList().Count;
            int leftReceive = DataModule.Instance().MySelfDAO.LeftReceiveCloverTimes;

            rankPanel.SetMailCountLabel((mailCount + cloverCount).ToString());
            rankPanel.SetMailCountSpriteActive(mailCount + cloverCount > 0);
            mailScript.SetMailLeftLabel(mailCount.ToString());
            mailScript.SetEnergyLeftLabel(leftReceive.ToString());
            mailScript.SetAllCloverBtnActive(cloverCount > 0 && leftReceive > 0, mailScript.getAllCloverBtnLabel.text);
        }

        public void SetNewMail()
        {
            rankPanel.SetMailNewSpriteActive(true);
        }

        #endregion

        #region 活动

        /// <summary>
        /// 钥匙数量，抽奖按钮
        /// </summary>
        public void SetActivity()
        {
            string keyNum = DataModule.Instance().MySelfDAO.KeyNum.ToString();
            infoPanel.SetKeyNumOutLabel(keyNum);
            activityPanel.SetKeyNumInLabel(keyNum);
            activityPanel.SetAcitvityOneButton(MainModule.Instance().IsHaveOneKey());
            activityPanel.SetActivityFiveButton(MainModule.Instance().IsHaveFiveKey());
        }

        /// <summary>
        /// 钥匙抽奖: one key's draw and five keys' draw; SetActivity leaves each button usable only
        /// while the keys are enough.
        /// </summary>
        private void ActivityOneListener()
        {
            MainModule.Instance().DrawTreasureReq(DrawTreasureCategory.Normal);
        }

        private void ActivityFiveListener()
        {
            MainModule.Instance().DrawTreasureReq(DrawTreasureCategory.Super);
        }

        /// <summary>
        /// 抽奖结果. The reward comes as a mail; one box per reward of the mail and of the missed
        /// rewards is opened on the reward panel.
        /// </summary>
        public void DrawTreasureRsp(MailDTO mail, List<RewardDTO> missRewards)
        {
            AddMail(new List<MailDTO> { mail });
            SetActivity();

            int rewardCount = mail.Rewards.Count + missRewards.Count;
            activityRewardPanel.gameObject.SetActive(true);
            activityRewardPanel.SetAllDrawTreasureFalse();
            for (int i = 0; i < activityRewardPanel.activityRewardList.Count; i++)
            {
                activityRewardPanel.SetOpenBoxButton(i, false);
                activityRewardPanel.SetDrawSpriteActive(i, i < rewardCount);
            }
        }

        /// <summary>
        /// Tips on the activity tags: VIP diamonds that can be collected, and a serial gift bag whose
        /// task is finished.
        /// </summary>
        public void SetActivityTip()
        {
            vipTag.SetTipSprite(CanGetVipDiamond());
            loopGiftTag.SetTipSprite(CanGetLoopGift());
        }

        /// <summary>
        /// The tip on the main screen's left button shows while any activity reward or the first
        /// charge reward can be collected.
        /// </summary>
        public void SetLeftButtonTip()
        {
            UserDAO self = DataModule.Instance().MySelfDAO;
            bool canGetFirstCharge = self.FirstChargeRewardIsOpen && self.CanGetFirstChargeReward;
            if (CanGetVipDiamond() || CanGetLoopGift() || canGetFirstCharge)
            {
                leftButtonTip.ShowTip();
            }
            else
            {
                leftButtonTip.HideTip();
            }
        }

        private bool CanGetVipDiamond()
        {
            UserDAO self = DataModule.Instance().MySelfDAO;
            return self.VipLeftSeconds > 0 && !self.HasGetVipDiamonds;
        }

        private bool CanGetLoopGift()
        {
            Dictionary<string, string> serialEvents = DataModule.Instance().MySelfDAO.SerialEvents;
            if (serialEvents == null)
            {
                return false;
            }
            foreach (string eventId in serialEvents.Keys)
            {
                if (MainModule.Instance().CanGetLoopGift(eventId))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Continue-login rewards arrive as mail.
        /// </summary>
        public void AfterGetReward()
        {
            AddMail(DataModule.Instance().MyMailDAO.GetMailList());
            SetActivityTip();
            SetLeftButtonTip();
        }

        public void ShowContinueLoginOutOfDate()
        {
            DataModule.Instance().MySelfDAO.IsContinueLoginOutOfDate = true;
            continueLoginPanel.CloseContent();
        }

        /// <summary>
        /// VIP bought: the VIP page switches to its subscribed view.
        /// </summary>
        public void SwitchContent(bool isCharge)
        {
            vipPanel.SetVipIsCharge(isCharge);
        }

        /// <summary>
        /// Daily VIP diamonds and the days left; collecting is allowed until done today.
        /// </summary>
        public void InitVIPDiamond(int vipDiamond, long leftSecond)
        {
            vipPanel.SetChargedRewardInfo(vipPanel.backDescribe.text, "diamond1", vipDiamond.ToString());
            vipPanel.SetLeftDay(UICommon.GetLeftDay(leftSecond).ToString());
            vipPanel.SetGetButtonInfo(vipPanel.getBtnText.text, !DataModule.Instance().MySelfDAO.HasGetVipDiamonds);
            SetActivityTip();
            SetLeftButtonTip();
        }

        /// <summary>
        /// The new diamond total is already stored and shown by the bottom bar.
        /// </summary>
        public void AfterGetVIPDiamondSuccess(int diamond)
        {
            DataModule.Instance().MySelfDAO.HasGetVipDiamonds = true;
            vipPanel.SetGetButtonInfo(vipPanel.getBtnText.text, false);
            SetActivityTip();
            SetLeftButtonTip();
        }

        /// <summary>
        /// 循环礼包领取结果: on success the gift cards turn over; on failure the button can be used
        /// again.
        /// </summary>
        public void GetSerialGiftBagRsp(bool isSuccess)
        {
            if (isSuccess)
            {
                loopGiftPanel.SetAllIconTurn();
                loopGiftPanel.SetGetButtonInfo(loopGiftPanel.getBtnText.text, false);
                AddMail(DataModule.Instance().MyMailDAO.GetMailList());
            }
            else
            {
                loopGiftPanel.SetGetButtonInfo(loopGiftPanel.getBtnText.text, true);
            }
        }

        /// <summary>
        /// The serial gift bag's task is done, so its gift can be collected.
        /// </summary>
        public void SerialGiftBagTaskFinishedRsp()
        {
            loopGiftPanel.SetGetButtonInfo(loopGiftPanel.getBtnText.text, true);
            SetActivityTip();
            SetLeftButtonTip();
        }

        /// <summary>
        /// VIP页: the subscribed view with the daily diamonds while VIP time is left, else the offer.
        /// </summary>
        private void VipTagListener()
        {
            UserDAO self = DataModule.Instance().MySelfDAO;
            loopGiftPanel.CloseContent();
            continueLoginPanel.CloseContent();
            vipPanel.ShowContent();
            SwitchContent(self.VipLeftSeconds > 0);
            if (self.VipLeftSeconds > 0)
            {
                InitVIPDiamond(self.VipDiamond, self.VipLeftSeconds);
            }
        }

        private void BuyVipListener()
        {
            MainModule.Instance().BuyVIPReq();
        }

        private void GetVipDiamondListener()
        {
            MainModule.Instance().GetVIPDiamond();
        }

        private void LoopGiftTagListener()
        {
            vipPanel.CloseContent();
            continueLoginPanel.CloseContent();
            loopGiftPanel.ShowContent();
            loopGiftPanel.SetGetButtonInfo(loopGiftPanel.getBtnText.text, CanGetLoopGift());
        }

        /// <summary>
        /// Takes the gift of the serial event whose task is finished; the button waits for the reply.
        /// </summary>
        private void GetLoopGiftListener()
        {
            foreach (string eventId in DataModule.Instance().MySelfDAO.SerialEvents.Keys)
            {
                if (MainModule.Instance().CanGetLoopGift(eventId))
                {
                    loopGiftPanel.SetGetButtonInfo(loopGiftPanel.getBtnText.text, false);
                    MainModule.Instance().GetSerialGiftBagReq(eventId);
                    return;
                }
            }
        }

        /// <summary>
        /// 连续登录: the page of the player's continue-login event; its button claims that event's reward.
        /// </summary>
        private void ContinueLoginTagListener()
        {
            foreach (ContinueLoginDTO continueLogin in DataModule.Instance().MySelfDAO.ContinueLogins)
            {
                MainModule.Instance().SetCurContinueLoginDTO(continueLogin.ServerEventId);
                break;
            }
            vipPanel.CloseContent();
            loopGiftPanel.CloseContent();
            if (DataModule.Instance().MySelfDAO.CurContinueLoginDTO != null && !DataModule.Instance().MySelfDAO.IsContinueLoginOutOfDate)
            {
                continueLoginPanel.ShowContent();
            }
        }

        private void GetContinueLoginRewardListener()
        {
            MainModule.Instance().GetActivityRewardReq(DataModule.Instance().MySelfDAO.CurContinueLoginDTO.ServerEventId);
        }

        #endregion

        #region 签到，首充，兑换码

        /// <summary>
        /// 签到: shown while check-in is open, the tutorial is done and today's reward waits (the
        /// login's date, today's check-in id, cleared once claimed). Days already checked in have
        /// their stamp; the next day's button claims it. Each day shows the reward of its id.
        /// </summary>
        private void SetRegistration()
        {
            UserDAO self = DataModule.Instance().MySelfDAO;
            bool canCheckIn = self.CheckInRewardIsOpen && self.ShowRegistration && !string.IsNullOrEmpty(self.RegistrationCounter);
            registration.SetRegistrationActive(canCheckIn);
            for (int i = 0; i < registrationItems.Length; i++)
            {
                registrationItems[i].SetBtnIdScript("GetCheckInRewardListener", i.ToString(), gameObject);
                registrationItems[i].SetGetRewardBtnActive(canCheckIn && i == self.CheckInDays);
                registrationItems[i].SetStampActive(i < self.CheckInDays);
                if (canCheckIn)
                {
                    List<string> reward = UIZillionaireCommon.GetRewardResource(config.Config.Instance().GetRewardConfig(self.GetRegistrationId(self.RegistrationCounter)[i]).FixedRewardList[0], false);
                    registrationItems[i].SetRegistrationItem((i + 1).ToString(), reward[2], reward[0], registrationItems[i].btnIcon.spriteName, i < self.CheckInDays, i < self.CheckInDays);
                }
            }
        }

        private void GetCheckInRewardListener(string id)
        {
            MainModule.Instance().GetCheckInRewardReq(id);
        }

        /// <summary>
        /// checkInId is the day's index in registrationItems; that day gets its stamp.
        /// </summary>
        public void GetCheckInRewardRsp(string checkInId)
        {
            int idx;
            if (int.TryParse(checkInId, out idx) && idx >= 0 && idx < registrationItems.Length)
            {
                registrationItems[idx].SetGetRewardBtnActive(false);
                registrationItems[idx].SetStampActive(true);
                registrationItems[idx].PlayRegistrationAnim();
            }
        }

        /// <summary>
        /// 首充奖励: asked for only while it is open and the first charge has earned it.
        /// </summary>
        private void FirstChargeRewardListener()
        {
            UserDAO self = DataModule.Instance().MySelfDAO;
            if (self.FirstChargeRewardIsOpen && self.CanGetFirstChargeReward)
            {
                MainModule.Instance().GetFirstChargeReward();
            }
        }

        /// <summary>
        /// 首充奖励领取成功: each reward slot gets its stamp, the charge button turns gray and the
        /// bottom bar shows the new gold and diamonds.
        /// </summary>
        public void FirstChargeRewardRsp()
        {
            for (int i = 0; i < firstChargeReward.stamp.Count && i < firstChargeReward.animParent.Count; i++)
            {
                firstChargeReward.PlayAnim(i);
            }
            firstChargeReward.SetChargeButtonActive(false);
            bottomAddScript.UpdateBottom();
            SetLeftButtonTip();
        }

        /// <summary>
        /// 兑换码结果: the input alert closes and the result panel shows the reply text and face.
        /// </summary>
        public void RedemptioncodeRsp(string rspLabel, string describe, string face)
        {
            redemptionCode.SetRedemptionCodeAlertActive(false);
            redemptionCode.SetRedemptionRspGOActive(true);
            redemptionCode.SetRedemptionCodeRspPanel(rspLabel, describe, face);
            AddMail(DataModule.Instance().MyMailDAO.GetMailList());
        }

        private void RedemptionCodeListener()
        {
            redemptionCode.SetRedemptionRspGOActive(false);
            redemptionCode.SetRedemptionCodeAlertActive(true);
        }

        private void SendRedemptionCodeListener()
        {
            MainModule.Instance().RewardCodeReq(redemptionCode.GetInputText());
        }

        private void CloseRedemptionCodeListener()
        {
            redemptionCode.SetRedemptionCodeAlertActive(false);
            redemptionCode.SetRedemptionRspGOActive(false);
        }

        #endregion

        #region 设置

        private void SettingListener()
        {
            settingPanel.SetActive(true);
            musicSwitch.InitSwithBtn(MainModule.Instance().BGMusicSet);
            effectSwitch.InitSwithBtn(MainModule.Instance().EffectMusicSet);
            powerSaveSwitch.InitSwithBtn(MainModule.Instance().PowerSaveSet);
        }

        /// <summary>
        /// Closing keeps the switches' states in the setting file, which the next start reads back.
        /// </summary>
        private void CloseSettingListener()
        {
            MainModule.Instance().BGMusicSet = musicSwitch.GetSwitchState();
            MainModule.Instance().EffectMusicSet = effectSwitch.GetSwitchState();
            MainModule.Instance().PowerSaveSet = powerSaveSwitch.GetSwitchState();
            MainModule.Instance().WriteGameSetting();
            GameBeh.Instance().EnableAudio(MainModule.Instance().BGMusicSet);
            settingPanel.SetActive(false);
        }

        private void HelpListener()
        {
            help.HelpTagListener("0");
        }

        /// <summary>
        /// 发送反馈: the feedback is handed to SendFeedbackInfo and the box empties.
        /// </summary>
        private void SendFeedbackListener()
        {
            MainModule.Instance().SendFeedbackInfo();
            feedback.SetFeedbackValue(string.Empty);
        }

        /// <summary>
        /// 分享: a share that the share SDK reports done asks the server for the share reward.
        /// </summary>
        private void ShareListener()
        {
            if (!DataModule.Instance().MySelfDAO.ShareIsOpen)
            {
                return;
            }
            ShareManager.Instance().Share2WeChat(config.Config.Instance().GetTransateConfig("Share010002").Description, "title", "description",
                () => MainModule.Instance().SetShareGiftReq(transform), null);
        }

        #endregion
    }
}
