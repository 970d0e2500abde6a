/*
 * Walks from the main window's fight button through level choice, room mode, the room windows and
 * the AI fight. It checks both what shows on screen and which client messages reach the server.
 * The helpers at the end chain the common moves. OpenRoomModel clicks fight and a level, then
 * picks the world map. Enter opens one kind of room and waits for its window with a first player,
 * and Leave closes it back to room mode. StartFight and BackToAI wait for the AI fight to load and
 * to end. Messages the tests push are built with ScriptServer.ParseSend from the script's send
 * syntax.
 */
using System.Linq;
using GameServerStandIn;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// The fight levels, the rooms and the AI fight, from the main window's fight button.
	/// </summary>
	public class RoomsTests
	{
		[Fact]
		public void LackingABlueTicketOffersOneAndBuyingItOpensTheMiddleLevel()
		{
			using (GameSession game = new GameSession(GameSession.Script("fightlevel.script")))
			{
				game.Login();
				game.Do("click FightButton");
				game.Do("click MiddleLevelButton");
				Assert.Contains("TicketPrice  \"1000\"", game.Screen);
				// Without a blue ticket, the middle level only opens the offer, priced 1000.
				// Nothing is bought until OK is clicked.
				Assert.Null(game.Received<C2SBuyTicket>());

				game.Do("click LessTicketOKButton");
				game.WaitFor<C2SBuyTicket>();
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.RoomModel, "the middle level's room mode window");
				Assert.Equal(TicketType.BLUE_TICKET, game.Received<C2SBuyTicket>().Status);
				// After the purchase the client holds 1 blue ticket and 9,000 gold, and the room
				// mode window names the level Medium.
				Assert.Equal(1, DataModule.Instance().MySelfDAO.BlueTicketNum);
				Assert.Contains("fightCostLabel  \"Medium\"", game.Screen);
				Assert.Contains("goldLabel  \"9,000\"", game.Screen);
			}
		}

		[Fact]
		public void QuickMatchesAndCreatedRoomsOpenTheRoomWindowOfTheirKind()
		{
			using (GameSession game = new GameSession(GameSession.Script("rooms.script")))
			{
				game.Login();
				OpenRoomModel(game, "PrimaryLevelButton");
				game.Do("click QuickEntryButton");
				// Seats show as Name1 to Name4. The two-person room has Name2 and no Name3, so the
				// seats shown follow the room size.
				Enter(game, "FreekillButton", "TwoPersonButton", Window.QuickRoom);
				Assert.Contains("Name2  \"Guest\"", game.Screen);
				Assert.DoesNotContain("Name3", game.Screen);
				Leave(game);
				Enter(game, "FreekillButton", "ThreePersonButton", Window.QuickRoom);
				Assert.Contains("Name3  \"Bob\"", game.Screen);
				Leave(game);
				Enter(game, "FreekillButton", "FourPersonButton", Window.QuickRoom);
				Assert.Contains("Name4  \"Carl\"", game.Screen);
				Leave(game);
				// The slots move round: the one first in the middle now holds the star map on the left.
				game.Do("click MiddleSlot");
				game.RunUntil(() => RoomModule.Instance().mapType == MapType.Star, "the star map chosen");
				// The team quick match has no entry button to click first, hence the null entry.
				Enter(game, null, "TeamButton", Window.QuickTeamRoom);
				Leave(game);
				Enter(game, "CreatEntryButton", "CreatRoomButton", Window.CreatRoom);
				Assert.Contains("Lock3", game.Screen);
				Leave(game);
				Enter(game, "CreatEntryButton", "CreatTeamRoomButton", Window.CreatTeamRoom);
				Assert.Contains("InviteFriendButton4", game.Screen);
				Leave(game);

				// Six rooms were opened in this test: four quick matches and two created rooms.
				// The first three quick matches carry map 302 and the team match 301, because the
				// star map was picked before it. Every room opened was left, which gives six
				// C2SQuitRoom.
				C2SEnterRoom[] quick = game.Server.Received.OfType<C2SEnterRoom>().ToArray();
				C2SCreateRoom[] created = game.Server.Received.OfType<C2SCreateRoom>().ToArray();
				Assert.Equal(new[] { RoomType.Two, RoomType.Three, RoomType.Four, RoomType.Team }, quick.Select(m => m.RoomType));
				Assert.Equal(new[] { RoomType.Two, RoomType.Team }, created.Select(m => m.RoomType));
				Assert.Equal(new[] { "302", "302", "302", "301" }, quick.Select(m => m.MapConfigId));
				Assert.All(created, m => Assert.Equal("3", m.BattleConfigId));
				Assert.Equal(6, game.Server.Received.OfType<C2SQuitRoom>().Count());
			}
		}

		[Fact]
		public void InvitedGuestReadiesCancelsChatsBuysAChanceCardAndTheFightStarts()
		{
			using (GameSession game = new GameSession(GameSession.Script("inroom.script")))
			{
				game.Login();
				game.RunUntil(() => Engine.Find("AcceptInvitationButton") != null, "the invitation");
				game.Do("click AcceptInvitationButton");
				game.WaitFor<C2SEnterFriendGame>();
				// Accepting the invitation sends C2SEnterFriendGame and lands in a QuickRoom whose
				// first seat is Alice.
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.QuickRoom && game.Screen.Contains("Name1  \"Alice\""), "Alice's room");

				game.Do("click DiceControlButton");
				game.Do("click StartGameButton");
				// Each click on the start button toggles the guest's ready state, and its label
				// switches between two text keys.
				game.RunUntil(() => game.Screen.Contains("StartGameLabel  \"6000021\""), "the guest ready");
				game.Do("click StartGameButton");
				game.RunUntil(() => game.Screen.Contains("StartGameLabel  \"6000020\""), "the ready cancelled");
				game.Do("click DialogueButton");
				game.Do("type ChatInput hello");
				game.Do("click SendButton");
				game.RunUntil(() => game.Screen.Contains("Guest: hello"), "the chat line");
				// Alice's chat line carries a colour tag in front of her name; the guest's own
				// line is matched without one.
				Assert.Contains("[ffffff]Alice: go!", game.Screen);
				game.Do("click ChanceCardButton");
				game.Do("click GetCardOKButton");
				game.RunUntil(() => Engine.Find("SelectCardButton") != null, "the chance card drawn");
				// Two frames let the drawn card settle before it is picked.
				game.Frames(2);
				game.Do("click SelectCardButton");
				// The picked card is stored as the low chance card, its icon shows, and gold is
				// 8,000 after the purchase.
				Assert.Equal("Card01", DataModule.Instance().MySelfDAO.LowChanceCardId);
				Assert.Contains("HasCardIcon  [Card_AngelCard]", game.Screen);
				Assert.Contains("goldLabel  \"8,000\"", game.Screen);

				game.Do("click StartGameButton");
				game.RunUntil(() => Object.FindObjectOfType<FightLoadingSceneBeh>() != null, "the fight loading scene");
				// Once the loading scene appears, three things are read back: the prepare
				// message's item list, the chat text sent earlier, and the fight snapshot's battle
				// config id.
				Assert.Equal(new[] { 0 }, game.Received<C2SPrepareGame>().ItemIndexList);
				Assert.Equal("hello", game.Received<C2SRoomChat>().Content);
				Assert.Equal("3", FightModule.Instance().Snapshoot.BattleConfigId);
			}
		}

		[Fact]
		public void AIFightStartsAndEndsBackInTheAIWindowWhenClosedOrSettled()
		{
			using (GameSession game = new GameSession(GameSession.Script("ai.script")))
			{
				game.Login();
				game.Do("click FightButton");
				game.Do("click AIButton");
				ChooseWorldMap(game);
				game.Do("click AIFightButton");
				game.WaitFor<C2SEnterRoom>();
				// The AI fight enters a room with battle config "easy" on map 302, the world map
				// chosen just before.
				Assert.Equal("easy", game.Received<C2SEnterRoom>().BattleConfigId);
				Assert.Equal("302", game.Received<C2SEnterRoom>().MapConfigId);
				StartFight(game);
				// The first fight is left through the exit button and its confirmation, which
				// sends C2SQiutFightAIRoom.
				game.Do("click AIExistButton");
				game.Do("click AIExistOKButton");
				game.WaitFor<C2SQiutFightAIRoom>();
				BackToAI(game);

				game.Do("click AIFightButton");
				StartFight(game);
				// The settle message is pushed from the test itself. Its 2000 is the amount that
				// the total reward and first-factor labels must then show.
				game.Server.Send(ScriptServer.ParseSend("send S2CFightRobotSettle {\"1\":{\"tf\":1},\"2\":{\"i32\":2},\"3\":{\"i32\":2000}}"));
				game.RunUntil(() => game.Screen.Contains("winTotalRewardLabel  \"2000\""), "the AI settle");
				Assert.Contains("winFactor01Add  \"2000\"", game.Screen);
				game.Do("click SettleExitButton");
				BackToAI(game);
				// After settling, gold is 12,000 both in MySelfDAO and on the gold label.
				Assert.Equal(12000, DataModule.Instance().MySelfDAO.Gold);
				Assert.Contains("goldLabel  \"12,000\"", game.Screen);
			}
		}

		// The rules the fight levels and the room mode check on the client: what is lacking shows its pop-up
		// (a ticket the gold cannot buy shows the gold one) and nothing goes to the server.
		[Fact]
		public void LackingTicketsGoldOrCloversShowsTheLackPopUpsAndSendsNothing()
		{
			using (GameSession game = new GameSession(GameSession.Script("lack.script")))
			{
				game.Login();
				game.Do("click FightButton");
				game.Do("click MiddleLevelButton");
				Assert.Contains("LessTicket", game.Screen);
				game.Do("click LessTicketOKButton");
				// Confirming a ticket the gold cannot pay for turns the ticket offer into the
				// lack-of-gold pop-up.
				Assert.Contains("LessGold", game.Screen);
				game.Do("click LessGoldCloseButton");

				game.Do("click PrimaryLevelButton");
				Assert.Equal(Window.RoomModel, WindowManagerBeh.curWindow);
				game.Do("click CreatEntryButton");
				game.Frames(2);
				game.Do("click CreatRoomButton");
				Assert.Contains("LessCreatTicket", game.Screen);

				// Pushing a clover change with 0 empties the clovers. The primary level then stays
				// on FightLevel with LessClover, and the AI fight button shows the same pop-up.
				game.Server.Send(ScriptServer.ParseSend("send S2CCloverChangeNotice {\"1\":{\"i32\":0},\"2\":{\"i64\":0}}"));
				game.RunUntil(() => DataModule.Instance().MySelfDAO.Clover == 0, "the clovers gone");
				game.Do("click RoomModelBackButton");
				game.Do("click PrimaryLevelButton");
				Assert.Equal(Window.FightLevel, WindowManagerBeh.curWindow);
				Assert.Contains("LessClover", game.Screen);
				game.Do("click LessCloverCloseButton");
				game.Do("click AIButton");
				game.Do("click AIFightButton");
				Assert.Contains("LessClover", game.Screen);

				// Five frames give anything the clicks might send time to arrive. None of the
				// ticket, enter-room or create-room messages may be there.
				game.Frames(5);
				Assert.Null(game.Received<C2SBuyTicket>());
				Assert.Null(game.Received<C2SEnterRoom>());
				Assert.Null(game.Received<C2SCreateRoom>());
			}
		}

		// The server's refusals: each shows the pop-up of what is lacking, and the network wait ends.
		[Fact]
		public void RefusedEntryAndCreationShowTheLackingTicketAndEndTheWait()
		{
			using (GameSession game = new GameSession(GameSession.Script("roomerrors.script")))
			{
				game.Login();
				OpenRoomModel(game, "MiddleLevelButton");
				game.Do("click QuickEntryButton");
				game.Frames(2);
				game.Do("click FreekillButton");
				game.Do("click TwoPersonButton");
				game.RunUntil(() => game.Screen.Contains("LessTicket"), "the blue ticket offered");
				Assert.Contains("TicketSprite  [Common03_Icon_Ticket02]", game.Screen);
				// The network-loading overlay must be off once the refusal is shown, or the wait
				// would stay on screen.
				Assert.False(CommonNotificationBeh.Instance().netLoadingGO.activeSelf);
				game.Do("click LessTicketCloseButton");

				game.Do("click CreatEntryButton");
				game.Frames(2);
				game.Do("click CreatRoomButton");
				// Unlike the client-side lack check, creation does reach the server here. Its
				// refusal shows LessCreatTicket while the window stays on room mode.
				game.WaitFor<C2SCreateRoom>();
				game.RunUntil(() => game.Screen.Contains("LessCreatTicket"), "the create-room ticket offered");
				Assert.False(CommonNotificationBeh.Instance().netLoadingGO.activeSelf);
				Assert.Equal(Window.RoomModel, WindowManagerBeh.curWindow);
			}
		}

		// The host of a created room invites an online friend, unlocks a seat and takes a random player; with
		// everyone ready, the host's countdown (run by TimerModule) quits the idle room.
		[Fact]
		public void HostFillsACreatedRoomAndItsCountdownQuitsTheIdleRoom()
		{
			using (GameSession game = new GameSession(GameSession.Script("hostroom.script")))
			{
				game.Login();
				// Set right after login, so the host's countdown is 1 and the idle room is quit
				// within the waits below.
				RoomModule.Instance().HostQuitRoomDuration = 1;
				OpenRoomModel(game, "PrimaryLevelButton");
				game.Do("click CreatEntryButton");
				game.Frames(2);
				game.Do("click CreatRoomButton");
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.CreatRoom, "the created room");

				game.Do("click InviteFriendButton2");
				game.RunUntil(() => Engine.Find("InviteButton") != null, "the online friends");
				game.Do("click InviteButton");
				game.RunUntil(() => game.Screen.Contains("Name2  \"Alice\""), "Alice in seat 2");
				Assert.Equal("20001", game.Received<C2SInviteFriendGame>().FriendId);
				// The invite from seat button 2 sends Position 1, so positions sent to the server
				// count from 0 while seat names count from 1.
				Assert.Equal(1, game.Received<C2SInviteFriendGame>().Position);
				game.Do("click UnlockButton3");
				game.RunUntil(() => !game.Screen.Contains("Lock3"), "seat 3 unlocked");
				game.Do("click RandomPlayerButton");
				game.RunUntil(() => game.Screen.Contains("Name3  \"Bob\""), "Bob in seat 3");
				// With the room full and ready, the start label shows its key and the
				// cantEnterSprite appears.
				Assert.Contains("StartGameLabel  \"6010035\"", game.Screen);
				Assert.Contains("cantEnterSprite", game.Screen);

				game.WaitFor<C2SQuitRoom>();
				// The third argument raises RunUntil's limit, leaving time for the countdown to
				// run out and the room to be left.
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.RoomModel, "the room left", 6000);
				Assert.Contains("\"6000017\"", game.Screen);
			}
		}

		static void OpenRoomModel(GameSession game, string level)
		{
			game.Do("click FightButton");
			game.Do("click " + level);
			// Every level leads through the map chooser, so the world map is picked before the
			// room mode buttons are used.
			ChooseWorldMap(game);
		}

		// The map chooser starts on the star map; the world map is the one on its right.
		static void ChooseWorldMap(GameSession game)
		{
			// Two frames let the chooser come up before its right slot is clicked.
			game.Frames(2);
			game.Do("click RightSlot");
			game.RunUntil(() => RoomModule.Instance().mapType == MapType.World, "the world map chosen");
		}

		// Opens a room from the room mode window: an entry (if any) shows the room's button.
		static void Enter(GameSession game, string entry, string button, Window room)
		{
			// Two frames before each click give a freshly shown window time to come up.
			game.Frames(2);
			if (entry != null)
			{
				game.Do("click " + entry);
				game.Frames(2);
			}
			game.Do("click " + button);
			// A room counts as open once the window is the expected kind and at least the first
			// seat is on screen. The window's name serves as the description.
			game.RunUntil(() => WindowManagerBeh.curWindow == room && game.Screen.Contains("Name1"), room.ToString());
		}

		static void Leave(GameSession game)
		{
			game.Do("click CloseRoomButton");
			// Leaving any room kind returns to the room mode window, which the next Enter starts
			// from.
			game.RunUntil(() => WindowManagerBeh.curWindow == Window.RoomModel, "the room mode window");
		}

		// The fight loads (the loading scene has gone).
		static void StartFight(GameSession game)
		{
			// Requiring the loading scene to be gone as well as the fight scene present means the
			// fight has finished loading, not just begun.
			game.RunUntil(() => UIFightSceneBeh.Instance() != null && Object.FindObjectOfType<FightLoadingSceneBeh>() == null, "the AI fight");
		}

		// The exit loading scene leads back to the AI window.
		static void BackToAI(GameSession game)
		{
			// The AI window must be current and its fight button present again before the next
			// step clicks it.
			game.RunUntil(() => WindowManagerBeh.curWindow == Window.AI && Engine.Find("AIFightButton") != null, "the AI window again");
		}
	}
}
