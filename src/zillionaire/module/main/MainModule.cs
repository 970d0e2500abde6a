/*
 * Holds client state for the main screen and sends its requests through
 * Net.Instance().SendChannelMessage, naming the expected response type each time. The single
 * instance is created on the first call to Instance(), and its constructor registers the matching
 * response handlers with Logic, so that registration happens no earlier than that call. Many
 * request methods store their argument in a field before sending. Several handlers in this
 * namespace read that field back when the reply arrives instead of taking it from the reply. Game
 * settings are saved as three booleans in a file named setting under
 * Application.persistentDataPath.
 */
using System.IO;
using UnityEngine;
using protocol;
using zillionaire.module.friends;

namespace zillionaire.module.main
{
	public class MainModule
	{
		/// <summary>
		/// Created by the first Instance() call and reused afterwards.
		/// </summary>
		private static MainModule inst;
		
		private bool isCheckedInvitation;
		
		/// <summary>
		/// Mail id passed to the last GetRewardReq.
		/// </summary>
		private string rewardId = string.Empty;
		
		private bool newMail;
		
		private bool playMainAudio;
		
		/// <summary>
		/// -1 marks that no rank window has been recorded yet; ExcuteAllRank replaces it with the
		/// first rank it receives.
		/// </summary>
		private int allRankUp = -1;
		
		/// <summary>
		/// Exclusive end of the recorded rank window. ExcuteAllRank raises it to rank + count
		/// whenever that sum is larger.
		/// </summary>
		private int allRankDown = 1;
		
		private string allRankUpId = string.Empty;
		
		private string allRankDownId = string.Empty;
		
		private string friendRewardId = string.Empty;

		/// <summary>
		/// Last friend id given to SendCloverReq. Each call overwrites it, including the calls
		/// S2CGetAllCloverHandler makes in its loop.
		/// </summary>
		private string giveEnergyFriendId = string.Empty;
		
		private bool allRankContainsMe = true;
		
		private int population = 1;
		
		/// <summary>
		/// Set by DeleteFriendReq and read back by S2CDeleteFriendHandler. If a second delete is
		/// sent before the first reply arrives, that handler acts on the newer id.
		/// </summary>
		private string deleteFriendId = string.Empty;

		/// <summary>
		/// Set to 1 for a single GetCloverReq and to the caller's count for GetAllCloverReq; the
		/// count is never sent to the server.
		/// </summary>
		private int cloverCount;
		
		/// <summary>
		/// Set by GetCloverReq and read back by S2CGetCloverHandler, which deletes and reports that
		/// mail.
		/// </summary>
		private string cloverMailId = string.Empty;
		
		private string recordId = string.Empty;
		
		/// <summary>
		/// Text of the last CommentReq; S2CCommentHandler copies it into MySelfDAO.Comment when the
		/// reply arrives.
		/// </summary>
		private string comment = string.Empty;

        private int feedbackNum;
		
		/// <summary>
		/// These three flags make up the whole content of the setting file, in this order. The
		/// initial values stay in effect until LoadGameSetting reads the file.
		/// </summary>
		private bool bgMusicSet = true;
		
		private bool effectMusicSet = true;
		
		private bool powerSaveSet = false;
		
		private int newAddDiamond;
		
		private int newAddGold;
			
		private bool getRankIsUp;
		
		/// <summary>
		/// Set by GetCheckInRewardReq and passed to the main window by S2CGetCheckInRewardHandler.
		/// </summary>
		private string checkInId;
		
		private bool backFromRookie = false;

		private bool firstLogin = true;
		
		/// <summary>
		/// Registers one handler per response type with Logic. This runs only once, inside the
		/// first Instance() call.
		/// </summary>
		private MainModule()
		{
			Logic.Instance().Register<S2CGetReward>(new S2CGetRewardHandler());
			Logic.Instance().Register<S2CActivityNotice>(new S2CActivityNoticeHandler());
			Logic.Instance().Register<S2CDrawTreasure>(new S2CDrawTreasureHandler());
			Logic.Instance().Register<S2CGetRank>(new S2CGetRankHandler());
			Logic.Instance().Register<S2CGetSupport>(new S2CGetSupportHandler());
			Logic.Instance().Register<S2CGetUserRank>(new S2CGetUserRankHandler());
			Logic.Instance().Register<S2CSendClover>(new S2CSendCloverHandler());
			Logic.Instance().Register<S2CDeleteFriend>(new S2CDeleteFriendHandler());
			Logic.Instance().Register<S2CUserInfoDetail>(new S2CUserInfoDetailHandler());
			Logic.Instance().Register<S2CSendGift>(new S2CSendGiftHandler());
			Logic.Instance().Register<S2CSendCloverNotice>(new S2CSendCloverNoticeHandler());
			Logic.Instance().Register<S2CGetClover>(new S2CGetCloverHandler());
			Logic.Instance().Register<S2CGetAllClover>(new S2CGetAllCloverHandler());
			Logic.Instance().Register<S2CGetCurrentRank>(new S2CGetCurrentRankHandler());
			Logic.Instance().Register<S2CDeleteFriendNotice>(new S2CDeleteFriendNoticeHandler());
			Logic.Instance().Register<S2CComment>(new S2CCommentHandler());
			Logic.Instance().Register<S2CGetRankReward>(new S2CGetRankRewardHandler());
			Logic.Instance().Register<S2CSendGiftNotice>(new S2CSendGiftNoticeHandler());
			Logic.Instance().Register<S2CNewLastWeekRank>(new S2CNewLastWeekRankHandler());
			Logic.Instance().Register<S2CReflushCloverCD>(new S2CReflushCloverCDHandler());
			Logic.Instance().Register<S2CCloverChangeNotice>(new S2CCloverChangeNoticeHandler());
			Logic.Instance().Register<S2CFightRecord>(new S2CFightRecordHandler());
			Logic.Instance().Register<S2CGetCheckInReward>(new S2CGetCheckInRewardHandler());
			Logic.Instance().Register<S2CFirstChargeReward>(new S2CFirstChargeRewardHandler());
			Logic.Instance().Register<S2CRewardCode>(new S2CRewardCodeHandler());
			Logic.Instance().Register<S2CGetContinueLoginReward>(new S2CGetContinueLoginRewardHandler());
			Logic.Instance().Register<S2CGetSerialGiftBag>(new S2CGetSerialGiftBagHandler());
			Logic.Instance().Register<S2CSerialGiftBagTaskFinished>(new S2CSerialGiftBagTaskFinishedHandler());
			Logic.Instance().Register<S2CBuyVip>(new S2CBuyVIPHandler());
			Logic.Instance().Register<S2CGetVipDiamond>(new S2CGetVIPDiamondHandler());
			Logic.Instance().Register<S2CShareGame>(new S2CShareGameHandler());
		}
		
		public static MainModule Instance()
		{
			if (inst == null) {
				inst = new MainModule();
			}
			return inst;
		}
		
		private int myRank = 1;
		
		public int MyRank {
			get {
				return myRank;
			}
			set {
				myRank = value;
			}
		}

        /// <summary>
        /// Widens the recorded rank window to cover a loaded block of count entries starting at
        /// rank. Starting from the initial values -1 and 1, rank 5 with count 10 sets up to 5 and
        /// down to 15. A later call with rank 2 and count 3 sets up to 2, while down stays 15
        /// because 5 is not above 15.
        /// </summary>
        public void ExcuteAllRank(int rank, int count)
        {
            if (rank < AllRankUp)
            {
                AllRankUp = rank;
            }
            // This check comes after the comparison above because the -1 start value is smaller
            // than any ordinary rank, so the first call falls through to here.
            if (AllRankUp == -1)
            {
                AllRankUp = rank;
            }
            if (rank + count > AllRankDown)
            {
                AllRankDown = rank + count;
            }
        }
		
		public bool IsChechedInvition {
			get {
				return isCheckedInvitation;
			}
			set {
				isCheckedInvitation = value;
			}
		}
		
		public bool NewMail {
			get {
				return newMail;
			}
			set {
				newMail = value;
				// Only a true value reaches the main window; setting false just stores the flag.
				if (newMail && WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>() != null) {
					WindowManagerBeh.Instance().GetCurrentUIWindow<UIMainScript>().SetNewMail();
				}
			}
		}
		
		public bool PlayMainAudio {
			get {
				return playMainAudio;
			}
			set {
				playMainAudio = value;
			}
		}

		public string RewardId {
			get {
				return rewardId;
			}
			set {
				rewardId = value;
			}
		}
		
		public int AllRankUp {
			get {
				return allRankUp;
			}
			set {
				allRankUp = value;
			}
		}
		
		public int AllRankDown {
			get {
				return allRankDown;
			}
			set {
				allRankDown = value;
			}
		}
		
		public string AllRankUpId {
			get {
				return allRankUpId;
			}
			set {
				allRankUpId = value;
			}
		}
		
		public string AllRankDownId {
			get {
				return allRankDownId;
			}
			set {
				allRankDownId = value;
			}
		}
		
		public string FriendRewardId {
			get {
				return friendRewardId;
			}
			set {
				friendRewardId = value;
			}
		}

		public string GiveEnergyFriendId {
			get {
				return giveEnergyFriendId;
			}
			set {
				giveEnergyFriendId = value;
			}
		}
		
		public bool AllRankContainsMe {
			get {
				return allRankContainsMe;
			}
			set {
				allRankContainsMe = value;
			}
		}
		
		public int Population {
			get {
				return population;
			}
			set {
				population = value;
			}
		}
		
		public string DeleteFriendId {
			get {
				return deleteFriendId;
			}
			set {
				deleteFriendId = value;
			}
		}
		
		public int CloverCount {
			get {
				return cloverCount;
			}
			set {
				cloverCount = value;
			}
		}
		
		public string CloverMailId {
			get {
				return cloverMailId;
			}
			set {
				cloverMailId = value;
			}
		}
		
		public string RecordId {
			get {
				return recordId;
			}
			set {
				recordId = value;
			}
		}
		
		public string Comment {
			get {
				return comment;
			}
			set {
				comment = value;
			}
		}
		
		public int FeedbackNum {
			get {
				return feedbackNum;
			}
			set {
				feedbackNum = value;
			}
		}

		public bool BGMusicSet {
			get {
				return bgMusicSet;
			}
			set {
				bgMusicSet = value;
			}
		}
		
		public bool EffectMusicSet {
			get {
				return effectMusicSet;
			}
			set {
				effectMusicSet = value;
			}
		}
		
		public bool PowerSaveSet {
			get {
				return powerSaveSet;
			}
			set {
				powerSaveSet = value;
			}
		}
		
		public bool IsHaveOneKey ()
		{
			// There are enough keys when KeyNum is at least the NomalDrawKeyCost config value; an
			// equal count passes.
			if (DataModule.Instance().MySelfDAO.KeyNum >= config.Config.Instance().GetConfigIntValue("NomalDrawKeyCost")) {
				return true;
			}
			return false;
		}
		
		public int NewAddDiamond {
			get {
				return newAddDiamond;
			}
			set {
				newAddDiamond = value;
			}
		}
		
		public int NewAddGold {
			get {
				return newAddGold;
			}
			set {
				newAddGold = value;
			}
		}
		
		public bool GetRankIsUp {
			get {
				return getRankIsUp;
			}
			set {
				getRankIsUp = value;
			}
		}
		
		public bool IsHaveFiveKey ()
		{
			// Same test as IsHaveOneKey, but against the SuperDrawKeyCost config value.
			if (DataModule.Instance().MySelfDAO.KeyNum >= config.Config.Instance().GetConfigIntValue("SuperDrawKeyCost")) {
				return true;
			}
			return false;
		}
		
		public void DrawTreasureReq (DrawTreasureCategory category)
		{
			C2SDrawTreasure req = new C2SDrawTreasure();
			// The draw type is fixed to keys; only the category comes from the caller.
			req.Type = DrawTreasureType.Key;
			req.Category = category;
			Net.Instance().SendChannelMessage(req, C2SDrawTreasure.GetProtocolType(), typeof(S2CDrawTreasure));
		}
		
		public void GetCurrentRankReq ()
		{
			C2SGetCurrentRank req = new C2SGetCurrentRank();
			Net.Instance().SendChannelMessage(req, C2SGetCurrentRank.GetProtocolType(), typeof(S2CGetCurrentRank));
		}
		
		public void GetRankRewardReq ()
		{
			C2SGetRankReward req = new C2SGetRankReward();
			Net.Instance().SendChannelMessage(req, C2SGetRankReward.GetProtocolType(), typeof(S2CGetRankReward));
		}
		
		public void GetRankReq (bool isUp, int fromIdx)
		{
			C2SGetRank req = new C2SGetRank();
			req.From = fromIdx;
			req.Up = isUp;
			// The direction is also kept in GetRankIsUp, where it can be read after the request
			// has been sent.
			GetRankIsUp = isUp;
			Net.Instance().SendChannelMessage(req, C2SGetRank.GetProtocolType(), typeof(S2CGetRank));
		}

		public void GetUserRankReq (RankType rankType, string allRankSendId)
		{
			C2SGetUserRank req = new C2SGetUserRank();
			req.FromUserId = allRankSendId;
			req.Type = rankType;
			Net.Instance().SendChannelMessage(req, C2SGetUserRank.GetProtocolType(), typeof(S2CGetUserRank));
		}
				
		public void SendCloverReq (string id)
		{
			C2SSendClover req = new C2SSendClover();
			req.FriendId = id;
			GiveEnergyFriendId = id;
			Net.Instance().SendChannelMessage(req, C2SSendClover.GetProtocolType(), typeof(S2CSendClover));
		}
		
		public void DeleteFriendReq (string id)
		{
			C2SDeleteFriend req = new C2SDeleteFriend();
			req.DeletedUserId = id;
			DeleteFriendId = id;
			Net.Instance().SendChannelMessage(req, C2SDeleteFriend.GetProtocolType(), typeof(S2CDeleteFriend));
		}
		
		public void UserInfoDetailReq (string id)
		{
			C2SUserInfoDetail req = new C2SUserInfoDetail();
			req.DetailUserId = id;
			Net.Instance().SendChannelMessage(req, C2SUserInfoDetail.GetProtocolType(), typeof(S2CUserInfoDetail));
		}

		public void GetSupportReq (string id)
		{
			C2SGetSupport req = new C2SGetSupport();
			req.SuppportUserId = id;
			FriendRewardId = id;
			Net.Instance().SendChannelMessage(req, C2SGetSupport.GetProtocolType(), typeof(S2CGetSupport));
		}
		
		public void GetRewardReq (string id)
		{
			C2SGetReward req = new C2SGetReward();
			req.MailId = id;
			RewardId = id;
			Net.Instance().SendChannelMessage(req, C2SGetReward.GetProtocolType(), typeof(S2CGetReward));
		}
		
		public void InviteFriendReq (string id)
		{
			C2SInviteFriend req = new C2SInviteFriend();
			req.UserId = id;
			// The invited id is kept in FriendsModule rather than in this class.
			FriendsModule.Instance().InviteId = id;
			Net.Instance().SendChannelMessage(req, C2SInviteFriend.GetProtocolType(), typeof(S2CInviteFriend));
		}
		
		public void CommentReq (string inputString)
		{
			C2SComment req = new C2SComment();
			req.Comment = inputString;
			// Comment is taken from the request field, so it holds exactly the text that was sent.
			Comment = req.Comment;
			Net.Instance().SendChannelMessage(req, C2SComment.GetProtocolType(), typeof(S2CComment));
		}
		
		public void GetCloverReq (string id)
		{
			C2SGetClover req = new C2SGetClover();
			req.CloverMailId = id;
			// The mail id is kept for S2CGetCloverHandler, and CloverCount is set to 1 for this
			// single claim.
			CloverMailId = id;
			CloverCount = 1;
			Net.Instance().SendChannelMessage(req, C2SGetClover.GetProtocolType(), typeof(S2CGetClover));
		}
		
		public void GetAllCloverReq (int count)
		{
			C2SGetAllClover req = new C2SGetAllClover();
			// The request carries no fields; the count stays local in CloverCount.
			CloverCount = count;
			Net.Instance().SendChannelMessage(req, C2SGetAllClover.GetProtocolType(), typeof(S2CGetAllClover));
		}

		public void GetCheckInRewardReq (string id)
		{
			C2SGetCheckInReward req = new C2SGetCheckInReward();
			// The id is only stored, not placed in the request. The reply handler passes CheckInId
			// to the main window.
			CheckInId = id;
			Net.Instance().SendChannelMessage(req, C2SGetCheckInReward.GetProtocolType(), typeof(S2CGetCheckInReward));
		}
		
		public void GetFirstChargeReward()
		{
			C2SFirstChargeReward req = new C2SFirstChargeReward();
			Net.Instance().SendChannelMessage(req, C2SFirstChargeReward.GetProtocolType(), typeof(S2CFirstChargeReward));
		}
		
		public void FinishNewBieUI()
		{
			// Marks only the UI part of the tutorial as done and sends NewBeeFinish as false.
			C2SNewBeeFinish req = new C2SNewBeeFinish();
			req.NewBeeUIFinish = true;
			req.NewBeeFinish = false;
			Net.Instance().SendChannelMessage(req, C2SNewBeeFinish.GetProtocolType(), typeof(S2CNewBeeFinish));
		}
		
		public void FinishNewBieFight()
		{
			// Sets only the fight flag; the other two flags keep the request's default values.
			C2SNewBeeFinish req = new C2SNewBeeFinish();
			req.NewBeeFightFinish = true;
			Net.Instance().SendChannelMessage(req, C2SNewBeeFinish.GetProtocolType(), typeof(S2CNewBeeFinish));
		}
		
		public void SkipRookieFight()
		{
			C2SNewBeeFinish req = new C2SNewBeeFinish();			
			// Marks both the UI part and the whole tutorial as done; the fight flag keeps its
			// default value.
			req.NewBeeUIFinish = req.NewBeeFinish = true;		
			Net.Instance().SendChannelMessage(req, C2SNewBeeFinish.GetProtocolType(), typeof(S2CNewBeeFinish));
		}
		
		public string CheckInId {
			get {
				return checkInId;
			}
			set {
				checkInId = value;
			}
		}
		
		/// <summary>
		/// Sets the clover count after a fight and restarts the countdown at a full CloverCDMinute
		/// period in seconds. For example, a config value of 10 gives 600.
		/// </summary>
		public void FightSetClover (int clover)
		{
			DataModule.Instance().MySelfDAO.Clover = clover;
			DataModule.Instance().MySelfDAO.LoadCloverLeftSecond(config.Config.Instance().GetConfigIntValue("CloverCDMinute")*60);
		}

		/// <summary>
		/// Loads the three setting flags from the setting file. A missing, locked or short file is
		/// caught and logged, and any flag not yet read keeps its current value. If the file ends
		/// after its first byte, only bgMusicSet changes.
		/// </summary>
		public void LoadGameSetting ()
		{
			string basePath = Application.persistentDataPath;
			string folderName = "setting";
			string path = Path.Combine(basePath, folderName);
			FileStream fs = null;
			BinaryReader br = null;
			try {
				fs = new FileStream(path, FileMode.Open);
				br = new BinaryReader(fs);
				// The read order must match the write order in WriteGameSetting.
				bgMusicSet = br.ReadBoolean();
				effectMusicSet = br.ReadBoolean();
				powerSaveSet = br.ReadBoolean();
			} catch {
				LogModule.Log("Setting File Exception");
			} finally {
				// Reader and stream are closed in the finally block, so the file handle is
				// released whether or not reading failed.
				if (br != null) {
					br.Close();
				}
				if (fs != null) {
					fs.Close();
				}
			}
		}
		
		/// <summary>
		/// Writes the three flags to the same path and replaces any earlier file; failures are
		/// logged and not rethrown.
		/// </summary>
		public void WriteGameSetting ()
		{
			string basePath = Application.persistentDataPath;
			string folderName = "setting";
			string path = Path.Combine(basePath, folderName);
			FileStream fs = null;
			BinaryWriter bw = null;
			try {
				fs = new FileStream(path, FileMode.Create, FileAccess.Write);
				bw = new BinaryWriter(fs);
				// BinaryWriter stores each bool as one byte, so the file is three bytes long, in
				// this order.
				bw.Write(bgMusicSet);
				bw.Write(effectMusicSet);
				bw.Write(powerSaveSet);
			} catch {
				LogModule.Log("Write Setting Fail");
			} finally {
				if (bw != null) {
					bw.Close();
				}
				if (fs != null) {
					fs.Close();
				}
			}	        
		}

		/// <summary>
		/// Reports whether the file that LoadGameSetting reads exists at the same combined path.
		/// </summary>
		public bool SettingDataExist()
		{
			string basePath = Application.persistentDataPath;
			string folderName = "setting";
			string path = Path.Combine(basePath, folderName);
			return File.Exists(path);
		}
		
		
		public void SendFeedbackInfo ()
		{
			
		}

		public void RewardCodeReq(string rewardCode)
		{
			C2SRewardCode req = new C2SRewardCode();
			req.Code = rewardCode;
			Net.Instance().SendChannelMessage(req, C2SRewardCode.GetProtocolType(), typeof(S2CRewardCode));
		}

		public bool BackFromrookie{
			get{
				return backFromRookie;
			}
			set{
				backFromRookie = value;
			}
		}
		
		public bool FirstLogin {
			get {
				return firstLogin;
			}
			set {
				firstLogin = value;
			}
		}

        //请求continuelogin奖励
        public void GetActivityRewardReq (string continueLoginId)
        {
            // Unlike most requests here, the id goes into the request and is not stored in this
            // class.
            C2SGetContinueLoginReward req = new C2SGetContinueLoginReward();
            req.ContinueLoginId = continueLoginId;
            Net.Instance().SendChannelMessage(req, C2SGetContinueLoginReward.GetProtocolType(), typeof(S2CGetContinueLoginReward));
        }

        //购买VIP
        public void BuyVIPReq()
        {
            C2SBuyVip req = new C2SBuyVip();
            Net.Instance().SendChannelMessage(req, C2SBuyVip.GetProtocolType(), typeof(S2CBuyVip));
        }

        //领取VIP钻石
        public void GetVIPDiamond()
        {
            C2SGetVipDiamond req = new C2SGetVipDiamond();
            Net.Instance().SendChannelMessage(req, C2SGetVipDiamond.GetProtocolType(), typeof(S2CGetVipDiamond));
        }

        //循环礼包
        string currentEventId = string.Empty;
        /// <summary>
        /// Server event id of the last GetSerialGiftBagReq.
        /// </summary>
        public string CurrentEventId
        {
            get { return currentEventId; }
            set { currentEventId = value; }
        }
        string currentFinishedSerialId = string.Empty;
        /// <summary>
        /// CanGetLoopGift compares this against the value stored for an event in
        /// MySelfDAO.SerialEvents.
        /// </summary>
        public string CurrentFinishedSerialId
        {
            get { return currentFinishedSerialId; }
            set { currentFinishedSerialId = value; }
        }
        /// <summary>
        /// Returns true only when SerialEvents contains eventId and its value is non-empty and
        /// equal to CurrentFinishedSerialId. For example, SerialEvents["e1"] = "s3" with
        /// CurrentFinishedSerialId "s3" gives true, while an unknown id or a different serial gives
        /// false.
        /// </summary>
        public bool CanGetLoopGift(string eventId)
        {
            // Logs the stored serial for the event before the check, but only when the key exists.
            if (DataModule.Instance().MySelfDAO.SerialEvents.ContainsKey(eventId))
                Debug.LogWarning(DataModule.Instance().MySelfDAO.SerialEvents[eventId]);
            if (DataModule.Instance().MySelfDAO.SerialEvents.ContainsKey(eventId) && !DataModule.Instance().MySelfDAO.SerialEvents[eventId].Equals(string.Empty) && DataModule.Instance().MySelfDAO.SerialEvents[eventId].Equals(CurrentFinishedSerialId))
                return true;
            return false;
        }
        /// <summary>
        /// Picks the first ContinueLoginDTO whose ServerEventId equals id, but only when none has
        /// been chosen yet. Once one is set, later calls change nothing, and no match leaves the
        /// value null.
        /// </summary>
        public void SetCurContinueLoginDTO(string id)
        {
            if (DataModule.Instance().MySelfDAO.CurContinueLoginDTO == null)
            {
                foreach (ContinueLoginDTO cld in DataModule.Instance().MySelfDAO.ContinueLogins)
                {
                    if (cld.ServerEventId == id)
                    {
                        DataModule.Instance().MySelfDAO.CurContinueLoginDTO = cld;
                        break;
                    }
                }
            }
        }
        public void GetSerialGiftBagReq(string serverEventId)
        {
            C2SGetSerialGiftBag req = new C2SGetSerialGiftBag();
            // Stored before sending, so CurrentEventId names the event of the latest request.
            CurrentEventId = serverEventId;
            req.ServerEventId = serverEventId;
            Net.Instance().SendChannelMessage(req, C2SGetSerialGiftBag.GetProtocolType(), typeof(S2CGetSerialGiftBag));
        }



        public void SetShareGiftReq(Transform curTrans)
        {
            C2SShareGame req = new C2SShareGame();
            // The given Transform is kept in CurShareTransform; the request itself carries no
            // fields.
            CurShareTransform = curTrans;
            Net.Instance().SendChannelMessage(req, C2SShareGame.GetProtocolType(), typeof(S2CShareGame));
        }

        public Transform CurShareTransform { get; set; }
    }
}
