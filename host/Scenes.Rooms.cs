// The scene table's room windows of the main scene: the fight level choice, the room mode (quick match and
// create room), the AI fight, the four room windows, and the room parts of the shared pop-ups.
using System.Collections.Generic;
using UnityEngine;
using zillionaire.module.enterRoom;

namespace Host
{
	public static partial class Scenes
	{
		static partial void RoomWindowParts(WindowManagerBeh windows)
		{
			RoomParts.FightLevel(windows.FightLevel.GetComponent<UIFightLevelSelectScene>());
			RoomParts.RoomModel(windows.RoomModel.GetComponent<UIEnterRoomScene>());
			RoomParts.AI(windows.AI.GetComponent<UIFightAIScript>());
			RoomParts.Room<QuickRoomItem>(windows.QuickRoom.GetComponent<UIRoomScene>());
			RoomParts.Room<QuickRoomItem>(windows.QuickTeamRoom.GetComponent<UIRoomScene>());
			RoomParts.Room<CreatRoomItem>(windows.CreateRoom.GetComponent<UIRoomScene>());
			RoomParts.Room<CreatRoomItem>(windows.CreateTeamRoom.GetComponent<UIRoomScene>());
			Prefabs.Register("InviteFriendItem", RoomParts.InviteFriendItem);
		}

		// The map chooser's slots (each a sprite with its three tweens), the panel whose depth the room mode sets,
		// and the invitation's answers (accept, or buy the lacking ticket and accept; refuse).
		static partial void CommonUIParts(WindowCommonUI common)
		{
			common.gameObject.AddComponent<UIPanel>();
			FriendInvitationBeh invite = common.friendInviteBeh;
			Button(invite.canEnterRoom, "AcceptInvitationButton", invite.gameObject, "OnReceiveButtonClick");
			Button(invite.cantEnterRoom, "BuyTicketAcceptInvitationButton", invite.gameObject, "OnReceiveButtonClick");
			Button(invite.gameObject, "RefuseInvitationButton", invite.gameObject, "OnRefuseButtonClick");
			foreach (UIMovebleSlot slot in common.selectMapBeh.mapController.slots)
			{
				slot.gameObject.AddComponent<UISprite>();
				slot.gameObject.AddComponent<TweenPosition>().enabled = false;
				slot.gameObject.AddComponent<TweenScale>().enabled = false;
				slot.gameObject.AddComponent<TweenAlpha>().enabled = false;
			}
		}

		static class RoomParts
		{
			// The three stake levels, the AI entry and the way back.
			internal static void FightLevel(UIFightLevelSelectScene level)
			{
				GameObject f = level.gameObject;
				Button(f, "PrimaryLevelButton", f, "OnPrimaryLevelClick");
				Button(f, "MiddleLevelButton", f, "OnMiddleLevelClick");
				Button(f, "AdvancedLevelButton", f, "OnAdvancedLevelClick");
				level.aiBtn = Button(f, "AIButton", f, "OnAIClick").AddComponent<UIButton>();
				Button(f, "FightLevelBackButton", f, "OnBackClick");
				// A new player's way into the rookie teaching: the first level's mark opens the rookie panel.
				level.level1Click = Button(f, "RookieFightButton", f, "RookieFightClick");
				level.rookieFightPanel = Add<UIPanel>(f, "RookieFightPanel", false);
				Button(level.rookieFightPanel.gameObject, "RookieFightOKButton", f, "RookieFightOKClick");
				Button(level.rookieFightPanel.gameObject, "RookieFightCancelButton", f, "CancelRookieClick");
			}

			// Quick match (the entry opens the size choice: free-for-all 2/3/4 or random, or team) and create room
			// (the entry opens the two create buttons). The entries play a clip before the next part shows.
			internal static void RoomModel(UIEnterRoomScene model)
			{
				GameObject m = model.gameObject;
				model.quickStart = Button(m, "QuickEntryButton", m, "OnQuickClick");
				model.quickStart.AddComponent<Animation>();
				model.creatRoom = Button(m, "CreatEntryButton", m, "OnCreatClick");
				model.creatRoom.AddComponent<Animation>();
				model.creatRoomMode = Child(m, "CreatRoomMode", false);
				model.creatRoomMode.AddComponent<Animation>();
				Button(model.creatRoomMode, "CreatRoomButton", m, "OnCreatRoomClick");
				Button(model.creatRoomMode, "CreatTeamRoomButton", m, "OnCreatTeamRoomClick");

				UIQuickFreekillScript quick = Add<UIQuickFreekillScript>(m, "QuickFreekill", false);
				GameObject q = quick.gameObject;
				q.AddComponent<Animation>();
				quick.enterRoomScene = model;
				quick.freekillBtn = Button(q, "FreekillButton", q, "OnFreekillClick").AddComponent<UIButton>();
				quick.teamBtn = Button(q, "TeamButton", q, "OnTeamClick").AddComponent<UIButton>();
				quick.freekillObj = Child(q, "Freekill", false);
				Button(quick.freekillObj, "TwoPersonButton", q, "OnTwoPersonClick");
				Button(quick.freekillObj, "ThreePersonButton", q, "OnThreePersonClick");
				Button(quick.freekillObj, "FourPersonButton", q, "OnFourPersonClick");
				Button(quick.freekillObj, "RandomMatchButton", q, "OnRandomClick");
				model.quickFreekill = quick;
				Button(m, "RoomModelBackButton", m, "OnBackClick");
			}

			// The AI window: the difficulty arrows and the fight button.
			internal static void AI(UIFightAIScript ai)
			{
				GameObject a = ai.gameObject;
				Button(a, "AIFightButton", a, "OnFightClick");
				Button(a, "AddDifficultyButton", a, "AddDiffcultyBtnClick");
				Button(a, "ReduceDifficultyButton", a, "ResuceDiffcultyBtnClick");
				Button(a, "AIBackButton", a, "OnBackClick");
			}

			// A room window: four seats (seat i is P i), the start/ready button, quit, the countdown clock, the props,
			// the chat and the chance card; a created room also has the random match and the create-ticket help.
			internal static void Room<TItem>(UIRoomScene room) where TItem : UIRoomPlayerItem
			{
				GameObject r = room.gameObject;
				UIRoomPlayerBeh players = Add<UIRoomPlayerBeh>(r, "Players");
				players.lists = new List<UIRoomPlayerItem>();
				for (int i = 1; i <= 4; i++)
				{
					TItem item = Add<TItem>(players.gameObject, "Seat" + i);
					GameObject s = item.gameObject;
					item.roomScene = room;
					item.nameLabel = Add<UILabel>(s, "Name" + i);
					item.readySprite = Add<UISprite>(s, "Ready" + i);
					item.hostSprite = Add<UISprite>(s, "Host" + i);
					item.addFriendBtn = Button(s, "AddFriendButton" + i, s, "AddFriendClick").AddComponent<UIButton>();
					CreatRoomItem creat = item as CreatRoomItem;
					if (creat != null)
					{
						creat.inviteFriendBtn = Button(s, "InviteFriendButton" + i, s, "GetOnLineFriendsClick").AddComponent<UIButton>();
						creat.lockObj = Child(s, "Lock" + i);
						creat.unlockBtn = Button(creat.lockObj, "UnlockButton" + i, s, "UnLockClick").AddComponent<UIButton>();
					}
					players.lists.Add(item);
				}
				players.inviteFriendPanel = Add<UIPanel>(players.gameObject, "InviteFriendPanel", false);
				players.inviteGrid = Add<UIGrid>(players.inviteFriendPanel.gameObject, "InviteGrid");
				Button(players.inviteFriendPanel.gameObject, "CloseFriendListButton", players.gameObject, "CloseFriendListClick");
				room.playerBeh = players;

				room.startGameBtn = Button(r, "StartGameButton", r, "OnOKButtonClick").AddComponent<UIButton>();
				room.startGameLabel = Add<UILabel>(room.startGameBtn.gameObject, "StartGameLabel");
				Button(r, "CloseRoomButton", r, "OnCloseRoomClick");
				room.clockStatus = Add<ClockStatus>(r, "Clock", false);
				room.clockStatus.clockTextLabel = Add<UILabel>(room.clockStatus.gameObject, "ClockText");
				if (room is CreatRoomScene || room is CreatTeamRoomScene)
				{
					room.randomBtn = Button(r, "RandomPlayerButton", r, "OnRandomConnectClick").AddComponent<UIButton>();
					room.randomBtnLabel = Add<UILabel>(room.randomBtn.gameObject, "RandomPlayerLabel");
					room.creatTicketHelpPanel = Add<CreatTicketWarnBeh>(r, "CreatTicketHelp", false);
					Button(room.creatTicketHelpPanel.gameObject, "CreatTicketHelpOKButton", room.creatTicketHelpPanel.gameObject, "OnOKClick");
					Button(r, "CreatTicketHelpButton", r, "CreatTicketHelpClick");
				}

				RoomPropScript props = Add<RoomPropScript>(r, "Props");
				props.roomScene = room;
				Button(props.gameObject, "DiceControlButton", props.gameObject, "DiceControllerClick");
				Button(props.gameObject, "DoubleStartButton", props.gameObject, "DoubleStartClick");
				Button(props.gameObject, "DoubleDiceButton", props.gameObject, "DoubleDiceClick");
				room.roomPropScript = props;

				UIDialoguePanel chat = Add<UIDialoguePanel>(r, "Dialogue");
				GameObject c = chat.gameObject;
				Button(c, "DialogueButton", c, "DialogueClick");
				chat.dialoguePanel = Add<UIPanel>(c, "DialoguePanel", false);
				GameObject d = chat.dialoguePanel.gameObject;
				chat.chatInput = Add<UIInput>(d, "ChatInput");
				Add<UILabel>(chat.chatInput.gameObject, "ChatInputLabel");
				chat.draggleLabel = Add<UILabel>(d, "ChatLog");
				Button(d, "SendButton", c, "OnSendButtonClick");
				Button(d, "DialogueCancelButton", c, "CancelButtonClick");
				room.dialoguePanel = chat;

				RoomGetChanceCardScript cards = Add<RoomGetChanceCardScript>(r, "ChanceCard");
				GameObject k = cards.gameObject;
				Button(k, "ChanceCardButton", k, "CardItemClick");
				cards.hasGetCardIconSprite = Add<UISprite>(k, "HasCardIcon");
				cards.hasGetCardLabel = Add<UILabel>(k, "HasCardLabel");
				cards.getCardPanel = Add<ChanceCardScript>(k, "GetCardPanel", false);
				GameObject g = cards.getCardPanel.gameObject;
				Button(g, "GetCardOKButton", g, "OKBtnClick");
				Button(g, "GetCardCloseButton", g, "OnCloseClick");
				cards.getCardAgainPanel = Add<ChanceCardAgainScript>(k, "GetCardAgainPanel", false);
				GameObject a = cards.getCardAgainPanel.gameObject;
				cards.getCardAgainPanel.getCardLabel = Add<UILabel>(a, "CardName");
				cards.getCardAgainPanel.selectCardBtn = Button(a, "SelectCardButton", a, "SelectClick").AddComponent<UIButton>();
				cards.getCardAgainPanel.buyAgainBtn = Button(a, "BuyAgainButton", a, "BuyAgainClick").AddComponent<UIButton>();
				cards.getCardAgainPanel.closeBtn = Button(a, "CloseCardButton", a, "OnCloseClick").AddComponent<UIButton>();
				room.chanceCardScript = cards;
			}

			// The invite list's row (Prefabs/EnterRoom/InviteFriendItem): the friend's name, hero icon and online state,
			// the invite button and the invite countdown.
			internal static void InviteFriendItem(GameObject root)
			{
				UIInviteFriendItem item = root.AddComponent<UIInviteFriendItem>();
				item.name = Add<UILabel>(root, "FriendName");
				item.icon = Add<UISprite>(root, "FriendIcon");
				item.vSprite = Add<UISprite>(root, "Vip");
				item.iconBGSprite = Add<UISprite>(root, "FriendIconBG");
				item.inviteStatus = Add<UISprite>(root, "InviteStatus");
				item.inviteBtn = Button(root, "InviteButton", root, "InviteClick").AddComponent<UIButton>();
				item.inviteBtnBGSprite = item.inviteBtn.gameObject.AddComponent<UISprite>();
				item.inviteBtnLabel = Add<UILabel>(item.inviteBtn.gameObject, "InviteLabel");
				item.inviting = Child(root, "Inviting", false);
				item.timeLabel = Add<UILabel>(item.inviting, "InviteTime");
			}
		}
	}
}
