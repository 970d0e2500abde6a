/*
 * Loads the player's profile after login. The response's UserDTO is copied field by field into
 * MySelfDAO and MyTaskDAO, while the dice, hero, item, rank and friend data objects load their own
 * parts from it. It then sets the section id and friend toggle state and chooses the next step by
 * nickname. A set name requests the remaining user info over the channel, while an empty or null
 * one opens the create-name window. All copies run before that branch, so either next step sees
 * loaded data.
 */
using UnityEngine;
using protocol;
using zillionaire.module.friends;

namespace zillionaire.module.login{
	public class LoadUserInfoRspHandler:IMessageHandler
        {
		/// <summary>
		/// Parameterless constructor; the handler holds no state.
		/// </summary>
		public LoadUserInfoRspHandler(){}
		/// <summary>
		/// Handle message function, this function will handle message received
		/// </summary>
		public void HandleMessage (AbsMessage Message)
		{
			Debug.Log ("LoadUserInfoRspHandler");
			ReceiverMessage rcvMsg = (ReceiverMessage)Message;
			LoadUserInfoRsp resp = (LoadUserInfoRsp)rcvMsg.Base;

			DataModule.Instance().MySelfDAO.NickName = resp.UserDTO.NickName;
			DataModule.Instance().MySelfDAO.Clover = resp.UserDTO.Clover;
			DataModule.Instance().MySelfDAO.Diamond = resp.UserDTO.Diamond;
			DataModule.Instance().MySelfDAO.Exp = resp.UserDTO.Exp;
			DataModule.Instance().MySelfDAO.Gold = resp.UserDTO.Gold;
			DataModule.Instance().MySelfDAO.HeroId = resp.UserDTO.UserHeroId;
			DataModule.Instance().MySelfDAO.Level = resp.UserDTO.Level;
			DataModule.Instance().MySelfDAO.MyUserID = resp.UserDTO.UserId;
                        
			DataModule.Instance().MySelfDAO.UseDiceId = resp.UserDTO.UserDiceId;
			DataModule.Instance().MySelfDAO.PackageSize = resp.UserDTO.PackageSize;
			// RegistrationCounter takes UserDTO.Date, while RegisterDate below takes
			// RegisterSecond, so they are separate fields.
			DataModule.Instance().MySelfDAO.RegistrationCounter = resp.UserDTO.Date;
			DataModule.Instance().MySelfDAO.IsFirstLogin = resp.UserDTO.IsFristLogin;
			DataModule.Instance().MySelfDAO.KeyNum = resp.UserDTO.KeyNum;
			DataModule.Instance().MySelfDAO.LeftActivity = resp.UserDTO.LeftActivity;

            DataModule.Instance().MySelfDAO.BlueTicketNum = resp.UserDTO.BlueTicketNum;
            DataModule.Instance().MySelfDAO.RedTickeyNum = resp.UserDTO.RedTicketNum;

            DataModule.Instance().MySelfDAO.LowChanceCardId = resp.UserDTO.LowChanceCardId;
            DataModule.Instance().MySelfDAO.MediumChanceCardId = resp.UserDTO.MediumChanceCardId;
            DataModule.Instance().MySelfDAO.HighChanceCardId = resp.UserDTO.HighChanceCardId;

            // The suggestion refresh cooldown is kept here and is also handed to
            // MyFriendDAO.LoadFlushCD below.
            DataModule.Instance().MySelfDAO.ReflushSuggestionLeftCD = resp.UserDTO.ReflushSuggestionLeftCD;
            DataModule.Instance().MySelfDAO.UniqueId = resp.UserDTO.UniqueId;

            DataModule.Instance().MySelfDAO.TotalFightWin = resp.UserDTO.TotalFightWin;
            DataModule.Instance().MySelfDAO.TotalFightNum = resp.UserDTO.TotalFightNum;
            DataModule.Instance().MySelfDAO.MaxSingleCup = resp.UserDTO.MaxSingleCup;
            DataModule.Instance().MySelfDAO.MaxTotalCup = resp.UserDTO.MaxTotalCup;
            DataModule.Instance().MySelfDAO.TotalCup = resp.UserDTO.TotalCup;       
            DataModule.Instance().MySelfDAO.LeftReceiveCloverTimes = resp.UserDTO.LeftReceiveCloverTimes;
            DataModule.Instance().MySelfDAO.LeftReceiveSupportTimes = resp.UserDTO.LeftReceiveSupportTimes;
            DataModule.Instance().MySelfDAO.FightRecords = resp.UserDTO.FightRecords;
            DataModule.Instance().MySelfDAO.Comment = resp.UserDTO.Comment;         

            // These DAOs receive the whole UserDTO and pick out their own fields.
            DataModule.Instance().MyFriendDAO.LoadFlushCD(resp.UserDTO.ReflushSuggestionLeftCD);
            DataModule.Instance().MyDiceDAO.LoadData(resp.UserDTO);
            DataModule.Instance().MyHeroDAO.LoadData(resp.UserDTO);
			DataModule.Instance().MyItemDAO.LoadData(resp.UserDTO);
            DataModule.Instance().MyRankDAO.LoadData(resp.UserDTO);
            DataModule.Instance().MyFriendDAO.LoadRequiringFriends(resp.UserDTO.RequiringFriends);

            DataModule.Instance().MySelfDAO.CheapDrawMoney = resp.UserDTO.CheapDrawMoney;
            // The clover countdown goes through LoadCloverLeftSecond rather than a plain
            // assignment.
            DataModule.Instance().MySelfDAO.LoadCloverLeftSecond(resp.UserDTO.AddCloverLeftSecond);

            DataModule.Instance().MySelfDAO.RenameTimes = resp.UserDTO.RenameTimes;
            DataModule.Instance().MySelfDAO.LeftRequiringTimes = resp.UserDTO.LeftRequiringTimes;
            DataModule.Instance().MySelfDAO.CreatRoomTicketNum = resp.UserDTO.CreateRoomTicketNum;

            DataModule.Instance().MySelfDAO.NewBieFinished = resp.UserDTO.NewBieFinished;
            DataModule.Instance().MySelfDAO.NewBieUIFinished = resp.UserDTO.NewBieUIFinished;
            // ShowRegistration is fed from NewBieFinished, the same source as the line above, not
            // from a field of its own.
            DataModule.Instance().MySelfDAO.ShowRegistration = resp.UserDTO.NewBieFinished;

            DataModule.Instance().MySelfDAO.ChargedBefore = resp.UserDTO.ChargedBefore;
            DataModule.Instance().MySelfDAO.CanGetFirstChargeReward = resp.UserDTO.CanGetFirstChargeReward;


            // Album and task progress live in MyTaskDAO, not MySelfDAO.
            DataModule.Instance().MyTaskDAO.AlbumConfigId = resp.UserDTO.AlbumConfigId;
            DataModule.Instance().MyTaskDAO.AlbumedCounter = resp.UserDTO.AlbumCounter;
            DataModule.Instance().MyTaskDAO.FinishedTaskCounter = resp.UserDTO.FinishedTaskCounter;
            DataModule.Instance().MyTaskDAO.FinishedTasks = resp.UserDTO.FinishedTasks;
            DataModule.Instance().MyTaskDAO.RecordedTasks = resp.UserDTO.RecordedTasks;

            DataModule.Instance().MySelfDAO.CheckInDays = resp.UserDTO.CheckInDays;//用户签到信息
            // OpenEvents takes UserDTO.Events, while SerialEvents below is a separate field.
            DataModule.Instance().MySelfDAO.OpenEvents = resp.UserDTO.Events;
            DataModule.Instance().MySelfDAO.ContinueLogins = resp.UserDTO.ContinueLogins;
            DataModule.Instance().MySelfDAO.VipLeftSeconds = resp.UserDTO.VipLeftSeconds;

            DataModule.Instance().MySelfDAO.ReflushVipDiamondLeftSecond = resp.UserDTO.ReflushVipDiamondLeftSecond;
            DataModule.Instance().MySelfDAO.VipDiamond = resp.UserDTO.VipDiamonds;
            DataModule.Instance().MySelfDAO.HasGetVipDiamonds = resp.UserDTO.HasGetVipDiamonds;

            DataModule.Instance().MySelfDAO.RegisterDate = resp.UserDTO.RegisterSecond;

            DataModule.Instance().MySelfDAO.SerialEvents = resp.UserDTO.SerialEvents;

            // IsNewbieFightFinish comes from NewBieFightFinished and is logged as a warning right
            // after.
            DataModule.Instance().MySelfDAO.IsNewbieFightFinish = resp.UserDTO.NewBieFightFinished;
			
			Debug.LogWarning("DataModule.Instance().MySelfDAO.IsNewbieFightFinish "+DataModule.Instance().MySelfDAO.IsNewbieFightFinish);
	
			PlatformLoginModule.Instance().SetSectionID(resp.UserDTO.GsId);
            // ToggleShow is reloaded from FriendsModule's own stored toggle data, not from this
            // response.
            FriendsModule.Instance().ToggleShow = FriendsModule.Instance().LoadFriendsToggleData();

			// Null and empty nicknames both count as no name. Only a non-empty name goes on to
			// load the other user info, and any other player is sent to name creation first.
			if(resp.UserDTO.NickName!=null&&resp.UserDTO.NickName!=string.Empty)
            {
                C2SLoadUserOtherInfo req = new C2SLoadUserOtherInfo();
                // Sent with SendChannelMessage and the request's protocol type, unlike the plain
                // SendMessage used for the login request.
                Net.Instance().SendChannelMessage(req, C2SLoadUserOtherInfo.GetProtocolType());
            }
            else
            {
                WindowManagerBeh.Instance().PushWindow(Window.CREATENAME);
            }
		}
	}
}
