/*
 * Drives the logged-in main window through scripted sessions and checks three things: the screen
 * text, the client's data, and the messages the server received. Each test builds a GameSession
 * from a named script and logs in. It then alternates command strings such as "click X" or "type X
 * text" with waits: WaitFor on a client message, RunUntil on a described condition, or a fixed
 * count of Frames. Screen checks match entries in game.Screen of the form name, two spaces, quoted
 * text. Object checks go through Engine.Find and the Shown helper. The settings test points two
 * sessions at one data folder, so the second reads what the first saved.
 */
using System.Linq;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The main window's parts after login: player info and the bottom bar, friends, mail, rank,
	/// check-in, activities, first charge, redemption code, notice, settings, help and feedback, and
	/// share.
	/// </summary>
	public class MainScreenTests
	{
		/// <summary>
		/// Gold is shown with thousands separators (12,345) and clovers as current/maximum. Once
		/// the client has sent C2SReflushCloverCD, the clover label must move from 3/5 to 4/5.
		/// </summary>
		[Fact]
		public void BottomBarShowsThePlayersTotalsAndTheCloverThatTheCountdownBrings()
		{
			using (GameSession game = new GameSession(GameSession.Script("mainscreen.script")))
			{
				game.Login();
				Assert.Contains("goldLabel  \"12,345\"", game.Screen);
				Assert.Contains("diamondLabel  \"67\"", game.Screen);
				Assert.Contains("levelLabel  \"3\"", game.Screen);
				Assert.Contains("cloverLabel  \"3/5\"", game.Screen);
				Assert.Contains("keyNumOutLabel  \"2\"", game.Screen);
				Assert.Contains("DescribeLabel  \"Luck\"", game.Screen);

				// Waiting for the request first means the label change is only looked for after
				// the refresh went out.
				game.WaitFor<C2SReflushCloverCD>();
				game.RunUntil(() => game.Screen.Contains("cloverLabel  \"4/5\""), "the clover that came with the countdown");
				// Only the opening quote and 0 are matched, so any countdown text that begins with
				// 0 passes.
				Assert.Contains("cloverCDLabel  \"0", game.Screen);
			}
		}

		/// <summary>
		/// Taking a reward mail, taking a clover mail and get-all each send their own message. A
		/// clover notice pushed by the server adds a row without any request.
		/// </summary>
		[Fact]
		public void MailRewardAndCloversAreTakenAndGetAllGivesACloverBackToItsSender()
		{
			using (GameSession game = new GameSession(GameSession.Script("mail.script")))
			{
				game.Login();
				Assert.Contains("MailCount  \"1\"", game.Screen);

				game.Do("click m1");
				game.WaitFor<C2SGetReward>();
				// The id sent must be that of the clicked row, m1.
				Assert.Equal("m1", game.Received<C2SGetReward>().MailId);
				game.RunUntil(() => game.Screen.Contains("goldLabel  \"10,500\""), "the mail's gold");
				// The mail's reward is seen only through the gold label, and the row m1 must then
				// be gone from the screen.
				Assert.DoesNotContain("m1", game.Screen);

				game.Do("click c1");
				game.WaitFor<C2SGetClover>();
				Assert.Equal("c1", game.Received<C2SGetClover>().CloverMailId);
				game.RunUntil(() => Engine.Find("c1") == null, "the clover mail c1 taken");

				// Get-all sends C2SSendClover to friend 20002, so taking the clovers also returns
				// one to their sender. The count may pass the maximum (7/5), c2 is taken with it,
				// and the receive times left drop to 3.
				game.Do("click GetAllCloverButton");
				game.WaitFor<C2SSendClover>();
				Assert.Equal("20002", game.Received<C2SSendClover>().FriendId);
				game.RunUntil(() => game.Screen.Contains("cloverLabel  \"7/5\""), "the clovers of get-all");
				Assert.Null(Engine.Find("c2"));
				Assert.Equal(3, DataModule.Instance().MySelfDAO.LeftReceiveCloverTimes);

				// Only the id and the sender's nickname are set on the pushed clover mail. That is
				// enough for the client to add a row named c3.
				S2CSendCloverNotice notice = new S2CSendCloverNotice();
				notice.CloverMail = new CloverMailDTO();
				notice.CloverMail.Id = "c3";
				notice.CloverMail.From = new UserInfoDTO();
				notice.CloverMail.From.NickName = "Bob";
				game.Server.Send(notice);
				game.RunUntil(() => Engine.Find("c3") != null, "the row of a friend's new clover");
			}
		}

		/// <summary>
		/// Last week's rank, the paged rank list, the rank reward and the fight record, all from
		/// the rank panel.
		/// </summary>
		[Fact]
		public void RankPagesRankRewardAndFightRecordShowOnTheRankPanel()
		{
			using (GameSession game = new GameSession(GameSession.Script("rank.script")))
			{
				game.Login();
				// Last week's rank is requested right after login with no click and lands in
				// MySelfDAO as 12.
				game.WaitFor<C2SNewLastWeekRank>();
				game.RunUntil(() => DataModule.Instance().MySelfDAO.LastWeekRank == 12, "last week's rank");

				game.Do("click AllRankButton");
				game.WaitFor<C2SGetUserRank>();
				// The first page is asked for by the player's own id, 10001, not by a rank
				// position.
				Assert.Equal("10001", game.Received<C2SGetUserRank>().FromUserId);
				game.RunUntil(() => Engine.Find("00000013") != null, "the page around the player");
				game.Do("click AllRankDownButton");
				game.WaitFor<C2SGetRank>();
				// Paging down asks from position 14, and on that page the down button is gone.
				Assert.Equal(14, game.Received<C2SGetRank>().From);
				game.RunUntil(() => game.Screen.Contains("\"Erin\""), "the page below");
				Assert.Null(Engine.Find("AllRankDownButton"));
				game.Do("click AllRankUpButton");
				game.RunUntil(() => game.Screen.Contains("\"Bob\""), "the page above");
				Assert.Null(Engine.Find("AllRankDownButton"));

				game.Do("click RankRewardButton");
				// The current rank is shown as rank/total, 12 of 500. Claiming the reward brings
				// the mail row r1 and sets HasReceivedReward.
				game.RunUntil(() => game.Screen.Contains("MyRank  \"12/500\""), "the current rank");
				Assert.Contains("MineRank  \"1\"", game.Screen);
				Assert.Contains("LastWeekRank  \"12\"", game.Screen);
				game.Do("click GetRankRewardButton");
				game.WaitFor<C2SGetRankReward>();
				game.RunUntil(() => Engine.Find("r1") != null, "the rank reward mail");
				Assert.True(DataModule.Instance().MySelfDAO.HasReceivedReward);

				// The record tab is checked straight after the click with no wait, so its values
				// must already be on hand.
				game.Do("click RecordButton");
				Assert.Contains("MaxTotalCup  \"300\"", game.Screen);
				Assert.Contains("WeekSingleWins  \"3/5\"", game.Screen);
			}
		}

		[Fact]
		public void MailRankAndRankRewardAreNotOfferedWhileTheServerSwitchesThemOff()
		{
			// Only the "at connect" lines change: the switches under keys "6", "12" and "16" go
			// from tf 1 to tf 0. The rest of rank.script stays as it is.
			string[] script = GameSession.Script("rank.script").Select(l => l.StartsWith("at connect") ? l.Replace("\"6\":{\"tf\":1}", "\"6\":{\"tf\":0}").Replace("\"12\":{\"tf\":1}", "\"12\":{\"tf\":0}").Replace("\"16\":{\"tf\":1}", "\"16\":{\"tf\":0}") : l).ToArray();
			using (GameSession game = new GameSession(script))
			{
				game.Login();
				Assert.Null(Engine.Find("MailPanel"));
				game.Do("click AllRankButton");
				game.Do("click RankRewardButton");
				// Five frames give the clicks time to act. Without them the absent panel and the
				// empty list of received rank requests could pass only because nothing had run
				// yet.
				game.Frames(5);
				Assert.Null(Engine.Find("RankRewardPanel"));
				Assert.Empty(game.Server.Received.OfType<C2SGetUserRank>());
			}
		}

		/// <summary>
		/// Day 3 offers its button with a reward of 10. After taking it, diamonds reach 110, a
		/// Stamp shows on day 3 and the button is gone.
		/// </summary>
		[Fact]
		public void CheckInStampsTodayAndAddsTheDiamonds()
		{
			using (GameSession game = new GameSession(GameSession.Script("checkin.script")))
			{
				game.Login();
				Assert.NotNull(Shown("Day3", "GetCheckInRewardButton"));
				Assert.Contains("rewardCount  \"10\"", game.Screen);

				game.Do("click GetCheckInRewardButton");
				game.WaitFor<C2SGetCheckInReward>();
				game.RunUntil(() => game.Screen.Contains("diamondLabel  \"110\""), "the check-in diamonds");
				Assert.NotNull(Shown("Day3", "Stamp"));
				Assert.Null(Engine.Find("GetCheckInRewardButton"));
			}
		}

		[Fact]
		public void SettingsAreSavedAndReadBackAtTheNextStart()
		{
			// A new folder under the temp path, unique by its GUID, is passed to both sessions.
			// Only this folder carries the settings from one session to the next.
			string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-test-" + System.Guid.NewGuid().ToString("N"));
			using (GameSession game = new GameSession(GameSession.Script("login.script"), null, data))
			{
				game.Login();
				game.Do("click SettingButton");
				game.Do("click MusicSwitch");
				game.Do("click PowerSaveSwitch");
				game.Do("click CloseSettingButton");
			}
			// The first session has been disposed before this one starts, so the values can only
			// come from what was saved in the shared folder.
			using (GameSession game = new GameSession(GameSession.Script("login.script"), null, data))
			{
				game.Login();
				// Music switched off in the first session reads back as BGMusicSet false. The
				// effect switch, never touched, is still On.
				Assert.False(zillionaire.module.main.MainModule.Instance().BGMusicSet);
				game.Do("click SettingButton");
				Assert.NotNull(Shown("MusicSwitch", "Off"));
				Assert.NotNull(Shown("EffectSwitch", "On"));
				Assert.NotNull(Shown("PowerSaveSwitch", "On"));
			}
		}

		[Fact]
		public void RedemptionCodeBringsItsMailAndAnUnknownCodeIsToldSo()
		{
			using (GameSession game = new GameSession(GameSession.Script("redemption.script")))
			{
				game.Login();
				game.Do("click RedemptionCodeButton");
				game.Do("type RedemptionCodeInput BADCODE");
				game.Do("click SendRedemptionCodeButton");
				// The result label holds a code, not text. The unknown code gives 1010014, and the
				// good code later gives 1010011.
				game.RunUntil(() => game.Screen.Contains("Result  \"1010014\""), "the unknown code's result");

				game.Do("click RedemptionCodeOKButton");
				game.Do("click RedemptionCodeButton");
				game.Do("type RedemptionCodeInput GIFT2026");
				game.Do("click SendRedemptionCodeButton");
				game.RunUntil(() => Engine.Find("g1") != null, "the code's reward mail");
				// Both codes reach the server, in the order they were typed.
				Assert.Equal(new[] { "BADCODE", "GIFT2026" }, game.Server.Received.OfType<C2SRewardCode>().Select(m => m.Code));
				Assert.Contains("Result  \"1010011\"", game.Screen);
			}
		}

		/// <summary>
		/// A friend row sends a clover and gets support. The profile then shows the friend's stats,
		/// takes a greeting and deletes the friend.
		/// </summary>
		[Fact]
		public void FriendGetsACloverGivesSupportAndIsGreetedThenDeletedFromTheProfile()
		{
			using (GameSession game = new GameSession(GameSession.Script("mainfriends.script")))
			{
				game.Login();
				Assert.Contains("Name  \"Alice\"", game.Screen);

				game.Do("click EnergyButton");
				game.WaitFor<C2SSendClover>();
				Assert.Equal("20001", game.Received<C2SSendClover>().FriendId);
				// The energy button vanishing is the sign that the clover went out.
				game.RunUntil(() => Engine.Find("EnergyButton") == null, "the clover sent");

				game.Do("click GetSupportButton");
				game.WaitFor<C2SGetSupport>();
				game.RunUntil(() => game.Screen.Contains("goldLabel  \"10,050\""), "the support gold");

				game.Do("click PlayerIcon");
				game.WaitFor<C2SUserInfoDetail>();
				Assert.Equal("20001", game.Received<C2SUserInfoDetail>().DetailUserId);
				game.RunUntil(() => Engine.Find("OtherPerson") != null, "the profile");
				Assert.Contains("otherPersonDiceNameLabel  \"Golden dice\"", game.Screen);
				// Both forms of the same record are checked: 3 wins of 4 fights, shown as 3/4 and
				// as 3 / 4 = 75%.
				Assert.Contains("rate  \"3/4\"", game.Screen);
				Assert.Contains("OtherWinRateLabel  \"75%\"", game.Screen);
				Assert.Contains("otherPersonMaxCupPastLabel  \"250\"", game.Screen);
				Assert.Contains("greetingLabel  \"Hi\"", game.Screen);

				game.Do("click RecordButton");
				game.Do("type CommentInput Hello");
				game.Do("click CommentButton");
				game.WaitFor<C2SComment>();
				game.RunUntil(() => game.Screen.Contains("Greeting  \"Hello\""), "the greeting");

				// Deleting from the profile sends the friend's id, closes the profile and takes
				// Alice off the main screen.
				game.Do("click DeleteFriendButton");
				game.WaitFor<C2SDeleteFriend>();
				Assert.Equal("20001", game.Received<C2SDeleteFriend>().DeletedUserId);
				game.RunUntil(() => Engine.Find("OtherPerson") == null, "the profile closed");
				Assert.DoesNotContain("Name  \"Alice\"", game.Screen);
			}
		}

		/// <summary>
		/// VIP purchase and its diamonds, the serial gift bag, the continue-login reward and the
		/// key draw, each from its own tag or button.
		/// </summary>
		[Fact]
		public void VipLoopGiftContinueLoginAndKeyDrawGiveTheirRewards()
		{
			using (GameSession game = new GameSession(GameSession.Script("activities.script")))
			{
				game.Login();
				game.Do("click VipTag");
				game.Do("click BuyVipButton");
				game.WaitFor<C2SBuyVip>();
				game.RunUntil(() => game.Screen.Contains("DaysLeft  \"30\""), "the VIP days");
				Assert.Contains("VipDiamonds  \"20\"", game.Screen);
				game.Do("click GetVipDiamondButton");
				game.WaitFor<C2SGetVipDiamond>();
				game.RunUntil(() => game.Screen.Contains("diamondLabel  \"120\""), "the VIP diamonds");

				game.Do("click LoopGiftTag");
				game.Do("click GetLoopGiftButton");
				game.WaitFor<C2SGetSerialGiftBag>();
				// The gift bag is asked for by server event id "1". Afterwards SerialEvents["1"]
				// holds S002.
				Assert.Equal("1", game.Received<C2SGetSerialGiftBag>().ServerEventId);
				game.RunUntil(() => Engine.Find("lg1") != null, "the gift bag mail");
				Assert.Equal("S002", DataModule.Instance().MySelfDAO.SerialEvents["1"]);

				game.Do("click ContinueLoginTag");
				game.Do("click GetContinueLoginRewardButton");
				game.WaitFor<C2SGetContinueLoginReward>();
				Assert.Equal("E100", game.Received<C2SGetContinueLoginReward>().ContinueLoginId);
				game.RunUntil(() => Engine.Find("cl1") != null, "the continue-login mail");

				game.Do("click ActivityOneButton");
				// Keys come from a server push, not from a request. The five-key button then sends
				// one Super draw paid with keys: 5 keys − 5 = 0.
				S2CActivityNotice keys = new S2CActivityNotice();
				keys.KeyNum = 5;
				game.Server.Send(keys);
				game.RunUntil(() => game.Screen.Contains("keyNumOutLabel  \"5\""), "the keys");
				game.Do("click ActivityFiveButton");
				game.WaitFor<C2SDrawTreasure>();
				Assert.Equal(DrawTreasureCategory.Super, game.Received<C2SDrawTreasure>().Category);
				Assert.Equal(DrawTreasureType.Key, game.Received<C2SDrawTreasure>().Type);
				game.RunUntil(() => Engine.Find("dt1") != null, "the draw's mail");
				Assert.Contains("keyNumOutLabel  \"0\"", game.Screen);
				// With no keys left, a one-key click must send nothing, so after five frames the
				// server still holds exactly one draw message.
				game.Do("click ActivityOneButton");
				game.Frames(5);
				Assert.Single(game.Server.Received.OfType<C2SDrawTreasure>());
			}
		}

		[Fact]
		public void FirstChargeRewardIsTakenOnce()
		{
			using (GameSession game = new GameSession(GameSession.Script("firstcharge.script")))
			{
				game.Login();
				game.Do("click FirstChargeButton");
				game.WaitFor<C2SFirstChargeReward>();
				// The reward raises diamonds to 150 and gold to 11,000, and adds hero h2 to
				// MyHeroDAO.
				game.RunUntil(() => game.Screen.Contains("diamondLabel  \"150\""), "the first-charge diamonds");
				Assert.Contains("goldLabel  \"11,000\"", game.Screen);
				Assert.NotNull(DataModule.Instance().MyHeroDAO.GetHeroById("h2"));

				// A second click once the reward is taken must send nothing: after five frames
				// there is still a single C2SFirstChargeReward.
				game.Do("click FirstChargeButton");
				game.Frames(5);
				Assert.Single(game.Server.Received.OfType<C2SFirstChargeReward>());
			}
		}

		[Fact]
		public void NoticeOpensOnceAfterLoginWithoutAWebViewAndCloses()
		{
			using (GameSession game = new GameSession(GameSession.Script("login.script")))
			{
				game.Login();
				// Two frames after login give the notice time to open. It must not open again when
				// the player comes back to the main window from the friends window.
				game.Frames(2);
				Assert.NotNull(Engine.Find("AnnouncementPanel"));
				game.Do("click CloseAnnouncementButton");
				Assert.Null(Engine.Find("AnnouncementPanel"));

				game.Do("click FriendButton");
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.FRIEND, "the friends window");
				game.Do("click HomeButton");
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.MAIN && Engine.Find("Main") != null, "the main window again");
				Assert.Null(Engine.Find("AnnouncementPanel"));
			}
		}

		[Fact]
		public void HelpShowsItsTabsAndFeedbackEmptiesTheBox()
		{
			using (GameSession game = new GameSession(GameSession.Script("login.script")))
			{
				game.Login();
				game.Do("click HelpButton");
				// The help labels are compared by the key strings they show, first on the opening
				// tab and then on the dice tab.
				Assert.Contains("Name1  \"TL100037\"", game.Screen);
				game.Do("click DiceHelpTab");
				Assert.Contains("describe  \"TL100050\"", game.Screen);
				game.Do("click CloseHelpButton");
				Assert.Null(Engine.Find("Help"));

				game.Do("click SettingButton");
				game.Do("type FeedbackInput Nice game");
				game.Do("click SendFeedbackButton");
				// The box is read straight from its UIInput component, which must be empty once
				// the feedback is sent.
				Assert.Equal("", Engine.Find("FeedbackInput").GetComponent<UIInput>().value);
			}
		}

		[Fact]
		public void ShareThatTheSdkReportsDoneBringsTheShareReward()
		{
			using (GameSession game = new GameSession(GameSession.Script("share.script")))
			{
				game.Login();
				game.Do("click ShareButton");
				game.WaitFor<C2SShareGame>();
				// After C2SShareGame the test only waits: first for the reward mail row sh1, then
				// for the share tip.
				game.RunUntil(() => Engine.Find("sh1") != null, "the share reward mail's row");
				game.RunUntil(() => game.Screen.Contains("\"Share000005\""), "the share tip");
			}
		}

		// The shown child of that name under the shown object of that name, or null.
		static GameObject Shown(string parent, string child)
		{
			GameObject p = Engine.Find(parent);
			if (p == null) return null;
			// Enumerating a Transform yields only its direct children, and activeInHierarchy is
			// false if the child or any of its parents is inactive.
			foreach (Transform t in p.transform)
				if (t.name == child && t.gameObject.activeInHierarchy) return t.gameObject;
			return null;
		}
	}
}
