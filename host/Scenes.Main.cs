// The scene table's main window parts: mail (get-all clovers, share), friend rows (clover, support,
// profile and delete), the rank panel (overall rank and its arrows, rank reward, fight record, greeting),
// the daily check-in, settings with feedback, the redemption code box, the activities (VIP, loop gift,
// continue-login, key draw), the first-charge reward, the notice, the help and the player info (the equipped
// hero's rows); each button calls its listener on the main window (UIMainScript), the help's on the help window.
using System.Collections.Generic;
using UnityEngine;
using zillionaire.module.main;

namespace Host
{
	public static partial class Scenes
	{
		static partial void MainWindowParts(GameObject main)
		{
			MainParts.Window(main.GetComponent<UIMainScript>());
		}

		static class MainParts
		{
			internal static void Window(UIMainScript ui)
			{
				GameObject m = ui.gameObject;
				// The row prefabs: assets outside the scene (under an inactive holder), copied active into the grids.
				GameObject prefabs = Child(m, "Prefabs", false);
				ui.mailItemPrefab = MailRow(prefabs, "MailItem", m);
				ui.cloverMailItemPrefab = MailRow(prefabs, "CloverMailItem", m);
				ui.friendRankItemPrefab = FriendRow(prefabs, m);
				ui.friendRewardItemPrefab = SupportRow(prefabs, m);

				// The player info: a row for each ability of the equipped hero.
				ui.infoPanel = CardParts.Rows(Add<InfoPanelScript>(m, "InfoPanel"), 4);
				ui.mailScript = Mail(m);
				ui.rankPanel = Rank(m);
				ui.friendRewardGrid = Add<UIGrid>(m, "FriendRewardGrid").gameObject;
				ui.otherPerson = Add<OtherPersonScript>(m, "OtherPerson", false);
				ui.otherPerson.deleteFriendButton = Button(ui.otherPerson.gameObject, "DeleteFriendButton", m, "DeleteFriendListener");
				ui.allRankGrid = Add<UIGrid>(m, "AllRankGrid").gameObject;
				ui.noRank = Child(m, "NoRank", false);
				RankRewardPanelScript reward = Add<RankRewardPanelScript>(m, "RankRewardPanel", false);
				reward.myRankRewardLabel = Add<UILabel>(reward.gameObject, "MyRank");
				reward.rewardThingLabel = Add<UILabel>(reward.gameObject, "LastWeekRank");
				reward.getRewardButton = Button(reward.gameObject, "GetRankRewardButton", m, "GetRankRewardListener");
				ui.rankRewardPanel = reward;
				ui.recordPanel = Record(m);
				ui.commentInput = Add<UIInput>(ui.recordPanel.gameObject, "CommentInput");
				Add<UILabel>(ui.commentInput.gameObject, "Label");
				Button(ui.recordPanel.gameObject, "CommentButton", m, "CommentListener");

				ui.registration = Add<RegistrationScript>(m, "RegistrationPanel", false);
				ui.registrationItems = new RegistrationItemScript[7];
				for (int i = 0; i < ui.registrationItems.Length; i++)
					ui.registrationItems[i] = CheckInDay(ui.registration.gameObject, i, m);

				Button(m, "SettingButton", m, "SettingListener");
				GameObject setting = Child(m, "SettingPanel", false);
				ui.settingPanel = setting;
				ui.musicSwitch = Switch(setting, "MusicSwitch");
				ui.effectSwitch = Switch(setting, "EffectSwitch");
				ui.powerSaveSwitch = Switch(setting, "PowerSaveSwitch");
				Button(setting, "CloseSettingButton", m, "CloseSettingListener");

				UISettingFeedback feedback = Add<UISettingFeedback>(setting, "Feedback");
				feedback.feedbackInput = Add<UIInput>(feedback.gameObject, "FeedbackInput");
				feedback.inputLabel = Add<UILabel>(feedback.feedbackInput.gameObject, "Label");
				feedback.sendBtn = Button(feedback.gameObject, "SendFeedbackButton", m, "SendFeedbackListener");
				ui.feedback = feedback;

				Button(m, "RedemptionCodeButton", m, "RedemptionCodeListener");
				ui.redemptionCode = RedemptionCode(m);

				Activities(ui);
				ui.firstChargeReward = FirstCharge(m);
				ui.announcement = Announcement(m);
				ui.help = Help(m);
			}

			// The activities: a tag for each page (VIP, loop gift, continue-login) and the pages' buttons, and the
			// key draw's buttons (one key, five keys).
			static void Activities(UIMainScript ui)
			{
				GameObject m = ui.gameObject;
				ActivitiesScript activities = Add<ActivitiesScript>(m, "Activities");
				GameObject a = activities.gameObject;
				ui.vipTag = Tag(a, "VipTag", m, "VipTagListener");
				ui.loopGiftTag = Tag(a, "LoopGiftTag", m, "LoopGiftTagListener");
				Tag(a, "ContinueLoginTag", m, "ContinueLoginTagListener");

				ActivityVipScript vip = Add<ActivityVipScript>(a, "VipPage", false);
				vip.noChargeGO = Child(vip.gameObject, "Offer");
				Button(vip.noChargeGO, "BuyVipButton", m, "BuyVipListener");
				vip.chargeGO = Child(vip.gameObject, "Subscribed");
				vip.frontLabel = Add<UILabel>(vip.chargeGO, "VipDiamonds");
				vip.leftDay = Add<UILabel>(vip.chargeGO, "DaysLeft");
				vip.getBtn = Button(vip.chargeGO, "GetVipDiamondButton", m, "GetVipDiamondListener");
				ui.vipPanel = vip;

				ActivityLoopGiftScript loopGift = Add<ActivityLoopGiftScript>(a, "LoopGiftPage", false);
				loopGift.getBtn = Button(loopGift.gameObject, "GetLoopGiftButton", m, "GetLoopGiftListener");
				ui.loopGiftPanel = loopGift;

				ActivityContinueLoginScript continueLogin = Add<ActivityContinueLoginScript>(a, "ContinueLoginPage", false);
				Button(continueLogin.gameObject, "GetContinueLoginRewardButton", m, "GetContinueLoginRewardListener");
				ui.continueLoginPanel = continueLogin;

				ActivityPanelScript keys = Add<ActivityPanelScript>(a, "ActivityPanel");
				keys.ActivityOneButton = Button(keys.gameObject, "ActivityOneButton", m, "ActivityOneListener");
				keys.ActivityFiveButton = Button(keys.gameObject, "ActivityFiveButton", m, "ActivityFiveListener");
				ui.activityPanel = keys;
			}

			static ActivityTagScript Tag(GameObject parent, string name, GameObject m, string listener)
			{
				ActivityTagScript tag = Add<ActivityTagScript>(parent, name);
				tag.btnIdScript = tag.gameObject.AddComponent<ButtonIdScript>();
				tag.btnIdScript.messageReceiver = m;
				tag.btnIdScript.funcName = listener;
				tag.gameObject.AddComponent<BoxCollider>();
				tag.tipSprite = Add<UISprite>(tag.gameObject, "Tip", false).gameObject;
				return tag;
			}

			// The first-charge reward: the charge button claims it; the four reward slots (card, diamonds, gold,
			// item) each get a stamp.
			static FirstChargeRewardScript FirstCharge(GameObject m)
			{
				FirstChargeRewardScript first = Add<FirstChargeRewardScript>(m, "FirstChargeReward");
				GameObject go = first.gameObject;
				first.chargeButton = Button(go, "FirstChargeButton", m, "FirstChargeRewardListener");
				first.buttonMessage = first.chargeButton.GetComponent<UIButtonMessage>();
				first.animParent = new List<Transform>();
				first.stamp = new List<UISprite>();
				foreach (string slot in new[] { "Card", "Diamond", "Gold", "Item" })
				{
					GameObject parent = Child(go, slot);
					first.animParent.Add(parent.transform);
					UISprite stamp = Add<UISprite>(parent, "Stamp", false);
					stamp.gameObject.AddComponent<Animation>().enabled = false;
					first.stamp.Add(stamp);
				}
				return first;
			}

			// The notice: a web view panel (hidden until shown) with its close button and "not again today".
			static AnnouncementPanelScript Announcement(GameObject m)
			{
				AnnouncementPanelScript notice = Add<AnnouncementPanelScript>(m, "AnnouncementPanel", false);
				GameObject go = notice.gameObject;
				notice.btn_close = Add<UIButton>(go, "CloseAnnouncementButton");
				notice.btn_close.gameObject.AddComponent<BoxCollider>();
				notice.toggle = Add<UIToggle>(go, "NotAgainToday");
				return notice;
			}

			// The help: the main window's help button opens it on the hero tab (tab 0), the dice tab is tab 1;
			// each tab has its sprite and background.
			static UIHelpScript Help(GameObject m)
			{
				Button(m, "HelpButton", m, "HelpListener");
				UIHelpScript help = Add<UIHelpScript>(m, "Help", false);
				GameObject go = help.gameObject;
				help.Tag = new[] { HelpTab(go, "HeroHelpTab", "0"), HelpTab(go, "DiceHelpTab", "1") };
				help.heroHelp = Child(go, "HeroHelp");
				UIHelpCScript common = Add<UIHelpCScript>(help.heroHelp, "CHero");
				common.nameLabel = Labels(common.gameObject, "Name", 5, 1);
				common.describeLabel = Labels(common.gameObject, "Describe", 5, 1);
				help.CHero = common.gameObject;
				UIDiceHelpScript dice = Add<UIDiceHelpScript>(go, "DiceHelp", false);
				dice.commonInfo = Rows(dice.gameObject, "Common", 9);
				dice.diceAdd = Rows(dice.gameObject, "DiceOnly", 3);
				help.diceHelp = dice.gameObject;
				Button(go, "CloseHelpButton", go, "HelpCloseListener");
				return help;
			}

			// Rows of the dice help, each with the "name" and "describe" labels the help fills.
			static GameObject[] Rows(GameObject parent, string name, int count)
			{
				GameObject[] rows = new GameObject[count];
				for (int i = 0; i < count; i++)
				{
					rows[i] = Child(parent, name + (i + 1));
					Add<UILabel>(rows[i], "name");
					Add<UILabel>(rows[i], "describe");
				}
				return rows;
			}

			// A help tab: the help lights its first child and Background, and stops clicks on the chosen one.
			static GameObject HelpTab(GameObject help, string name, string id)
			{
				ButtonIdScript button = IdButton(help, name, help);
				button.funcName = "HelpTagListener";
				button.id = id;
				GameObject tab = button.gameObject;
				Add<UISprite>(tab, "Sprite");
				Add<UISprite>(tab, "Background");
				tab.AddComponent<TweenScale>().enabled = false;
				tab.AddComponent<ButtonPressScript>();
				return tab;
			}

			// A mail row: the window names it by the mail's id and points its ButtonIdScript at the claim listener.
			static GameObject MailRow(GameObject parent, string name, GameObject m)
			{
				GameObject row = IdButton(parent, name, m).gameObject;
				Add<UILabel>(row, "Label");
				return row;
			}


			// A friend's row in the friend rank: the portrait opens the profile, the energy button sends a clover.
			static GameObject FriendRow(GameObject parent, GameObject m)
			{
				FriendRankItemScript row = Add<FriendRankItemScript>(parent, "FriendRankItem");
				GameObject go = row.gameObject;
				row.rankLabel = Add<UILabel>(go, "Rank");
				row.name = Add<UILabel>(go, "Name");
				row.cupCount = Add<UILabel>(go, "Cup");
				row.playerIcon = IdButton(go, "PlayerIcon", m).gameObject.AddComponent<UISprite>();
				row.energyButton = IdButton(go, "EnergyButton", m);
				row.vSprite = Add<UISprite>(go, "Vip", false);
				return go;
			}

			// A friend's row in the support rewards: yesterday's support gold and the button that takes it.
			static GameObject SupportRow(GameObject parent, GameObject m)
			{
				FriendRewardItemScript row = Add<FriendRewardItemScript>(parent, "FriendRewardItem");
				GameObject go = row.gameObject;
				row.rankLabel = Add<UILabel>(go, "Rank");
				row.name = Add<UILabel>(go, "Name");
				row.cupCount = Add<UILabel>(go, "Cup");
				row.playerIcon = Add<UISprite>(go, "Portrait");
				row.friendReward = Add<UILabel>(go, "Support");
				row.GetRewardButton = IdButton(go, "GetSupportButton", m);
				row.vSprite = Add<UISprite>(go, "Vip", false);
				return go;
			}

			// The mail panel: mail and clover rows share one grid; get-all is grey and untouchable while nothing waits.
			static MailScript Mail(GameObject m)
			{
				MailScript mail = Add<MailScript>(m, "MailPanel");
				GameObject go = mail.gameObject;
				mail.mailGrid = Add<UIGrid>(go, "MailGrid").gameObject;
				mail.mailLeftLabel = Add<UILabel>(go, "MailCount");
				mail.energyLeftLabel = Add<UILabel>(go, "CloverReceivesLeft");
				Button(go, "ShareButton", m, "ShareListener");
				GameObject getAll = Button(go, "GetAllCloverButton", m, "GetAllCloverListener");
				mail.getAllCloverBtnCollider = getAll.GetComponent<BoxCollider>();
				mail.getAllCloverBtnBg = Add<UISprite>(getAll, "Background");
				mail.getAllCloverBtnLabel = Add<UILabel>(getAll, "Label");
				return mail;
			}

			// The friend rank panel with the player's own row, the mail counter and the buttons to the overall rank
			// (page around the player, arrows up and down), the rank reward and the fight record.
			static RankPanelScript Rank(GameObject m)
			{
				RankPanelScript rank = Add<RankPanelScript>(m, "RankPanel");
				GameObject go = rank.gameObject;
				rank.FriendRankGrid = Add<UIGrid>(go, "FriendRankGrid").gameObject;
				rank.mailCountLabel = Add<UILabel>(go, "MailCount");
				rank.mineNameLabel = Add<UILabel>(go, "MineName");
				rank.mineCupLabel = Add<UILabel>(go, "MineCup");
				rank.mineRankLabel = Add<UILabel>(go, "MineRank");
				Button(go, "AllRankButton", m, "AllRankListener");
				Button(go, "AllRankUpButton", m, "AllRankUpListener");
				rank.downArrow = Button(go, "AllRankDownButton", m, "AllRankDownListener");
				Button(go, "RankRewardButton", m, "RankRewardListener");
				Button(go, "RecordButton", m, "RecordListener");
				return rank;
			}

			static RecordPanelScript Record(GameObject m)
			{
				RecordPanelScript record = Add<RecordPanelScript>(m, "RecordPanel", false);
				GameObject go = record.gameObject;
				record.recordMaxCupPastLabel = Add<UILabel>(go, "MaxTotalCup");
				record.recordMaxCupPerGameLabel = Add<UILabel>(go, "MaxSingleCup");
				record.weekSingleLabel = Add<UILabel>(go, "WeekSingleWins");
				record.weekGroupLabel = Add<UILabel>(go, "WeekTeamWins");
				record.myGreetintLabel = Add<UILabel>(go, "Greeting");
				return record;
			}

			// One check-in day: its claim button (the window points it at the listener with the day's index) and
			// the stamp, whose animation starts disabled.
			static RegistrationItemScript CheckInDay(GameObject parent, int index, GameObject m)
			{
				RegistrationItemScript day = Add<RegistrationItemScript>(parent, "Day" + (index + 1));
				GameObject go = day.gameObject;
				day.getRewardBtn = IdButton(go, "GetCheckInRewardButton", m, null, false);
				day.stamp = Child(go, "Stamp", false);
				day.stamp.AddComponent<Animation>().enabled = false;
				day.bgAnim = Child(go, "Background");
				day.bgAnim.AddComponent<Animation>().enabled = false;
				return day;
			}

			// A settings switch: a click on it flips it; its On or Off label shows the state.
			static UISettingSwitchButton Switch(GameObject parent, string name)
			{
				UISettingSwitchButton s = Add<UISettingSwitchButton>(parent, name);
				GameObject go = s.gameObject;
				go.AddComponent<BoxCollider>();
				s.textOn = Add<UILabel>(go, "On").gameObject;
				s.textOn.GetComponent<UILabel>().text = "On";
				s.textOff = Add<UILabel>(go, "Off").gameObject;
				s.textOff.GetComponent<UILabel>().text = "Off";
				s.switchBtn = Child(go, "Thumb");
				s.tween = s.switchBtn.AddComponent<TweenPosition>();
				s.tween.enabled = false;
				return s;
			}

			// The redemption code box (input, send and close) and the result panel with its OK button.
			static RedemptionCodeScript RedemptionCode(GameObject m)
			{
				RedemptionCodeScript code = Add<RedemptionCodeScript>(m, "RedemptionCode");
				GameObject go = code.gameObject;
				code.redemptionCodeAlert = Child(go, "RedemptionCodeAlert", false);
				code.input = Add<UIInput>(code.redemptionCodeAlert, "RedemptionCodeInput");
				Add<UILabel>(code.input.gameObject, "Label");
				Button(code.redemptionCodeAlert, "SendRedemptionCodeButton", m, "SendRedemptionCodeListener");
				Button(code.redemptionCodeAlert, "CloseRedemptionCodeButton", m, "CloseRedemptionCodeListener");
				code.redemptionCodeRspPanel = Child(go, "RedemptionCodeRspPanel", false);
				code.getRspLabel = Add<UILabel>(code.redemptionCodeRspPanel, "Result");
				code.getDescribeLabel = Add<UILabel>(code.redemptionCodeRspPanel, "Describe");
				code.face = Add<UISprite>(code.redemptionCodeRspPanel, "Face");
				Button(code.redemptionCodeRspPanel, "RedemptionCodeOKButton", m, "CloseRedemptionCodeListener");
				return code;
			}
		}
	}
}
