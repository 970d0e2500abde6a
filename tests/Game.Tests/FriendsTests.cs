/*
 * These tests drive the friends feature through GameSession: each one boots the game against a
 * script server, logs in and clicks through windows with host commands. It then steps frames until
 * the messages the server received or the screen text show the expected result. Open gets a
 * session into the friends window, and the room and fight tests use EnterQuickRoom instead. Find,
 * Child and Row walk only active scene objects by name, and Click sends OnClick straight to a
 * button inside a chosen row.
 */
using System.Linq;
using GameServerStandIn;
using protocol;
using Thrift.Protocol;
using UnityEngine;
using Xunit;
using zillionaire.module.friends;

namespace Game.Tests
{
	/// <summary>
	/// The friends window from the main window, and adding a friend from a room or a fight.
	/// </summary>
	public class FriendsTests
	{
		[Fact]
		public void FriendsWindowShowsOwnIdFriendCountAndReachedRewards()
		{
			// The using block disposes the session at the end, which destroys every root object
			// and stops the server.
			using (GameSession game = Open("friends-list.script"))
			{
				// Waiting for the window's own suggestions request paces the test to the window's
				// opening traffic before the screen text is read.
				game.WaitFor<C2SSuggestionFriend>();
				// Screen is the host's text dump of the scene, so each check matches a node name,
				// two spaces and the quoted label text.
				Assert.Contains("MyId  \"ID：10001\"", game.Screen);
				Assert.Contains("OwnFriends  \"2\"", game.Screen);
				// Two friends reach the first reward (one friend) and not the second (three).
				Assert.NotNull(Find("Reward0/Reached"));
				// Find also returns null for an inactive object, so null means the marker is
				// absent or hidden.
				Assert.Null(Find("Reward1/Reached"));
				Assert.Contains("Name  \"Box2\"", game.Screen);
			}
		}

		[Fact]
		public void SearchByIdShowsThePlayerFound()
		{
			using (GameSession game = Open("friends-search.script"))
			{
				Search(game, "50001");
				game.WaitFor<C2SSearchFriend>();
				// WaitFor only proves the request left; RunUntil keeps stepping frames until the
				// reply has built the panel.
				game.RunUntil(() => Find("SearchedPanel") != null, "the player found");
				// Received returns the last message of that type, and with a single search that is
				// this one.
				Assert.Equal("50001", game.Received<C2SSearchFriend>().UniqueId);
				Assert.Contains("Name  \"Gus\"", game.Screen);
				Assert.Contains("Cup  \"70\"", game.Screen);
			}
		}

		[Fact]
		public void SearchRefusesAnEmptyIdANonNumberAndTheOwnId()
		{
			using (GameSession game = Open("friends-search.script"))
			{
				// An empty box greys the search button: it takes no touch.
				Search(game, "");
				// Find returns only active objects, and the collider's enabled flag is what
				// decides whether the button takes a touch.
				Assert.False(Find("SearchButton").GetComponent<BoxCollider>().enabled);

				Search(game, "abc");
				// Each refusal is told apart only by the label's raw value, which differs for a
				// non-number and for the player's own id.
				Assert.Contains("textLabel  \"1020004\"", game.Screen);
				// 10001 is the player's own id, as the list test shows.
				Search(game, "10001");
				Assert.Contains("textLabel  \"1020003\"", game.Screen);
				game.Frames(5);
				// After five frames Received still returns null, so none of the three refused
				// searches sent a request.
				Assert.Null(game.Received<C2SSearchFriend>());
			}
		}

		[Fact]
		public void InviteByIdSendsTheInvitationAndMarksThePlayerSent()
		{
			using (GameSession game = Open("friends-invite.script"))
			{
				Search(game, "50001");
				game.RunUntil(() => Find("SearchedPanel") != null, "the player found");
				game.Do("click InviteButton");
				game.WaitFor<C2SInviteFriend>();
				game.RunUntil(() => game.Screen.Contains("[Sent]"), "the player marked sent");
				Assert.Equal("50001", game.Received<C2SInviteFriend>().UserId);
				Assert.Contains("textLabel  \"1020006\"", game.Screen);
				// After the invitation is sent, the found player's invite button no longer takes
				// touches.
				Assert.False(Find("SearchedPanel/InviteButton").GetComponent<BoxCollider>().enabled);
			}
		}

		[Fact]
		public void InviteByIdIsRefusedOnceTheDayInvitationsAreUsed()
		{
			using (GameSession game = Open("friends-invite.script"))
			{
				Search(game, "50001");
				game.RunUntil(() => Find("SearchedPanel") != null, "Gus found");
				game.Do("click InviteButton");
				game.RunUntil(() => game.Screen.Contains("[Sent]"), "Gus invited");

				Search(game, "50002");
				game.RunUntil(() => game.Screen.Contains("Name  \"Ivy\""), "Ivy found");
				game.Do("click InviteButton");
				// No message is awaited here, so five frames give the refused click time to show
				// its tip.
				game.Frames(5);
				Assert.Contains("textLabel  \"1020010\"", game.Screen);
				// Server.Received keeps every message in order, so the sequence of ids proves that
				// only the first invitation reached the server.
				Assert.Equal(new[] { "50001" }, game.Server.Received.OfType<C2SInviteFriend>().Select(m => m.UserId));
			}
		}

		[Fact]
		public void InvitationsToMeAreAcceptedRefusedAndAllRefused()
		{
			using (GameSession game = Open("friends-invitations.script"))
			{
				// Invitations wait, so the window opens on them.
				game.RunUntil(() => Find("InviteMeGrid").transform.childCount == 3, "the three invitations");
				Assert.Contains("Time  \"2小时前\"", game.Screen);
				string thrown = null;
				// Exceptions logged by the engine are recorded so the check after the accept can
				// fail the test on one.
				Application.RegisterLogCallback((text, stack, type) => { if (type == LogType.Exception) thrown = text; });

				// Click targets the button inside that player's row, since every row's button has
				// the same name.
				Click(Row("InviteMeGrid", "Cid"), "AcceptButton");
				game.WaitFor<C2SRespondFriend>();
				game.RunUntil(() => game.Screen.Contains("[accepted]"), "Cid accepted");
				// Two more frames let any exception from handling the accept surface before it is
				// checked.
				game.Frames(2);
				Assert.Null(thrown);
				Assert.Equal("inv1", game.Received<C2SRespondFriend>().InvitationId);
				Assert.True(game.Received<C2SRespondFriend>().Accept);

				Click(Row("InviteMeGrid", "Dee"), "RefuseButton");
				// Refusing one invitation asks for confirmation first, and the tip shows before
				// anything is sent.
				Assert.Contains("OperateTips  \"1020007\"", game.Screen);
				game.Do("click ConfirmRefuseButton");
				// WaitFor would return at once on the earlier response, so the test counts
				// responses until there are two.
				game.RunUntil(() => game.Server.Received.OfType<C2SRespondFriend>().Count() == 2, "Dee refused");
				Assert.Equal("inv2", game.Received<C2SRespondFriend>().InvitationId);
				Assert.False(game.Received<C2SRespondFriend>().Accept);

				game.Do("click RefuseAllButton");
				game.Do("click messageBtn");
				game.WaitFor<C2SRefuseAll>();
				game.RunUntil(() => Find("RefuseAllButton") == null, "all refused");
				// Each row's AcceptButton background sprite records the outcome: Cid accepted, and
				// Dee and Eli refused, Eli through refuse all.
				Assert.Equal(new[] { "accepted", "refused", "refused" }, new[] { "Cid", "Dee", "Eli" }.Select(n => Child(Child(Row("InviteMeGrid", n).transform, "AcceptButton"), "Background").GetComponent<UISprite>().spriteName));

				// Cid is the second friend.
				game.Do("click InviteFriendTag");
				Assert.Contains("OwnFriends  \"2\"", game.Screen);
				// The accepted inviter is stored in the data module under id 30001.
				Assert.Equal("Cid", DataModule.Instance().MyFriendDAO.GetFriend("30001").NickName);
			}
		}

		[Fact]
		public void SuggestionsAreShownInvitedAndChanged()
		{
			using (GameSession game = Open("friends-suggestions.script"))
			{
				game.WaitFor<C2SSuggestionFriend>();
				game.Frames(2);
				game.Do("click SuggestionTag");
				game.RunUntil(() => Find("SuggestionGrid").transform.childCount == 2, "Eve and Fay");
				// The Vip child appears only on Fay's row.
				Assert.NotNull(Child(Row("SuggestionGrid", "Fay").transform, "Vip"));

				Click(Row("SuggestionGrid", "Fay"), "InviteButton");
				game.WaitFor<C2SInviteFriend>();
				game.RunUntil(() => game.Screen.Contains("[Sent]"), "Fay invited");
				Assert.Equal("40002", game.Received<C2SInviteFriend>().UserId);

				game.Do("click ChangeAllButton");
				game.WaitFor<C2SChangeSuggestion>();
				// Change all replaces the list, so the test waits until Hal is shown and Eve is
				// gone.
				game.RunUntil(() => Row("SuggestionGrid", "Hal") != null && Row("SuggestionGrid", "Eve") == null, "Hal instead");
				// Ten minutes before the next change: the button is greyed.
				Assert.Matches("SuggestionCD  \"(10:00|09:5[0-9])\"", game.Screen);
				Assert.False(Find("ChangeAllButton").GetComponent<BoxCollider>().enabled);
			}
		}

		[Fact]
		public void NoticesOfANewInvitationANewFriendAndARefusalReachTheWindow()
		{
			string[] script = GameSession.Script("friends-notices.script");
			// The notices are taken from the script's send lines, with commented ones included
			// once their leading '#' is trimmed. The server can then push each notice at a chosen
			// moment.
			TBase[] notices = script.Select(l => l.TrimStart('#', ' ')).Where(l => l.StartsWith("send ")).Select(ScriptServer.ParseSend).ToArray();
			using (GameSession game = Open(script))
			{
				game.WaitFor<C2SSuggestionFriend>();
				// Single throws unless the script holds exactly one notice of this type.
				game.Server.Send(notices.OfType<S2CNewInvitationNotice>().Single());
				game.RunUntil(() => Find("InviteMeCount") != null, "the new invitation counted");
				Assert.Contains("Count  \"1\"", game.Screen);

				game.Server.Send(notices.OfType<S2CNewFriendNotice>().Single());
				game.RunUntil(() => game.Screen.Contains("OwnFriends  \"2\""), "Gus a friend");

				// Ivy refused: she can be invited again; the list of waiting invitations names her again.
				Search(game, "50002");
				// Ivy shows the sent marker while an invitation to her waits.
				game.RunUntil(() => game.Screen.Contains("[Sent]"), "Ivy still invited");
				game.Server.Send(notices.OfType<S2CRefuseNotice>().Single());
				game.Frames(5);
				// An empty search comes between the searches of the same id. The wait below counts
				// search requests, so the panel it checks comes from the new search and not from
				// the one already on screen.
				Search(game, "");
				Search(game, "50002");
				game.RunUntil(() => game.Server.Received.OfType<C2SSearchFriend>().Count() == 2 && Find("SearchedPanel") != null && !game.Screen.Contains("[Sent]"), "Ivy refused");
				Assert.True(Find("SearchedPanel/InviteButton").GetComponent<BoxCollider>().enabled);
				// After this notice, the same search shows Ivy as sent again.
				game.Server.Send(notices.OfType<S2CLoadRequiringFriend>().Single());
				game.Frames(5);
				Search(game, "");
				Search(game, "50002");
				game.RunUntil(() => game.Server.Received.OfType<C2SSearchFriend>().Count() == 3 && Find("SearchedPanel") != null && game.Screen.Contains("[Sent]"), "Ivy waiting again");

				game.Do("click InviteMeTag");
				Assert.Contains("Name  \"Cid\"", game.Screen);
				Assert.Contains("Time  \"2小时前\"", game.Screen);
			}
		}

		[Fact]
		public void AddFriendFromARoomSendsTheInvitationAndClosesThePanel()
		{
			// These tests build the session themselves and go to a quick room instead of the
			// friends window.
			using (GameSession game = new GameSession(GameSession.Script("friends-room.script")))
			{
				game.Login();
				EnterQuickRoom(game);
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.QuickRoom && Find("AddFriendButton1") != null, "the room with Alice");
				game.Do("click AddFriendButton1");
				Assert.NotNull(Find("AddFriendPanel"));
				game.Do("click AddFriendOKButton");
				game.WaitFor<C2SInviteFriend>();
				game.RunUntil(() => Find("AddFriendPanel") == null, "the panel closed");
				Assert.Equal("20001", game.Received<C2SInviteFriend>().UserId);
				Assert.Contains("Label  \"6010002\"", game.Screen);
				// In the room the add button is disabled through UIButton rather than its
				// collider.
				Assert.False(Find("AddFriendButton1").GetComponent<UIButton>().isEnabled);
			}
		}

		[Fact]
		public void AddFriendFromARoomWithNoInvitationLeftShowsTheTipInTheRoom()
		{
			// Each script line whose field 50 carries i32 5 gets 0 instead. The test expects that
			// to leave no invitation to send.
			string[] script = GameSession.Script("friends-room.script").Select(l => l.Replace("\"50\":{\"i32\":5}", "\"50\":{\"i32\":0}")).ToArray();
			using (GameSession game = new GameSession(script))
			{
				game.Login();
				EnterQuickRoom(game);
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.QuickRoom && Find("AddFriendButton1") != null, "the room with Alice");
				game.Do("click AddFriendButton1");
				game.Do("click AddFriendOKButton");
				// The panel closes even though nothing is sent.
				Assert.Null(Find("AddFriendPanel"));
				Assert.Contains("Label  \"1020011\"", game.Screen);
				Assert.Null(game.Received<C2SInviteFriend>());
			}
		}

		[Fact]
		public void AddFriendFromAFightSendsTheInvitationFromTheRivalsDetails()
		{
			using (GameSession game = new GameSession(GameSession.Script("friends-fight.script")))
			{
				game.Login();
				EnterQuickRoom(game);
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.QuickRoom && Find("StartGameButton") != null, "the room with Rival");
				game.Do("click StartGameButton");
				// Loading the fight gets a 20-second limit instead of the usual 15 seconds.
				game.RunUntil(() => Engine.Find("FightLoading") == null && Find("PlayerUI1/PlayerInfoPanel") != null, "the fight", 20000);

				// Rival's portrait opens his details; their add-friend button invites him.
				game.Do("click PlayerIcon1");
				game.Frames(2);
				Assert.Contains("addFriendLabel  \"7000043\"", game.Screen);
				game.Do("click AddFriendButton");
				game.WaitFor<C2SInviteFriend>();
				Assert.Equal("20002", game.Received<C2SInviteFriend>().UserId);
				Assert.Contains("addFriendLabel  \"7000044\"", game.Screen);
				// The details panel's add button stops taking touches once the invitation is sent.
				Assert.False(Find("PlayerDetailedInfoPanel/AddFriendButton").GetComponent<BoxCollider>().enabled);
				// The answer comes to the fight, where there is no window manager.
				game.RunUntil(() => FriendsModule.Instance().IsInviteFriend("20002"), "the invitation answered");
				// After the answer, the player's own data holds 4 invitations left.
				Assert.Equal(4, DataModule.Instance().MySelfDAO.LeftRequiringTimes);
			}
		}

		// From the main window to a 2-player quick room on the world map.
		static void EnterQuickRoom(GameSession game)
		{
			// The buttons are clicked in this order with two frames after each, so the next window
			// is built before its button is pressed.
			foreach (string button in new[] { "FightButton", "PrimaryLevelButton", "RightSlot", "QuickEntryButton", "FreekillButton", "TwoPersonButton" })
			{
				game.Do("click " + button);
				game.Frames(2);
			}
		}

		static GameSession Open(string file)
		{
			return Open(GameSession.Script(file));
		}

		// Logs in and opens the friends window from the main window.
		static GameSession Open(string[] script)
		{
			GameSession game = new GameSession(script);
			game.Login();
			game.Do("click FriendButton");
			// Login leaves the main window current, so the friend button is clicked only after it.
			game.RunUntil(() => WindowManagerBeh.curWindow == Window.FRIEND, "the friends window");
			game.Frames(2);
			return game;
		}

		// Types an id in the search box and presses search.
		static void Search(GameSession game, string id)
		{
			game.Do("type SearchInput " + id);
			// Frames between typing and clicking let the input's change reach the search button,
			// which is how an empty box greys it.
			game.Frames(2);
			game.Do("click SearchButton");
			game.Frames(2);
		}

		// The active object at that path (names from any active object down), or null; never makes a blank.
		static GameObject Find(string path)
		{
			foreach (GameObject root in Engine.Roots())
			{
				// Only the first name may match at any depth; the remaining names must be direct
				// children.
				GameObject found = Find(root.transform, path.Split('/'));
				if (found != null) return found;
			}
			return null;
		}

		static GameObject Find(Transform t, string[] path)
		{
			// An inactive object hides its whole subtree, even where the path would match.
			if (!t.gameObject.activeInHierarchy) return null;
			if (t.name == path[0])
			{
				Transform end = t;
				// Example: for "SearchedPanel/InviteButton", any active SearchedPanel matches, and
				// InviteButton must be its direct active child. If that child is missing, the
				// search goes on below.
				for (int i = 1; i < path.Length && end != null; i++) end = Child(end, path[i]);
				if (end != null) return end.gameObject;
			}
			foreach (Transform c in t)
			{
				GameObject found = Find(c, path);
				if (found != null) return found;
			}
			return null;
		}

		static Transform Child(Transform t, string name)
		{
			foreach (Transform c in t)
			{
				// The first active direct child with that name wins when several share it.
				if (c.name == name && c.gameObject.activeInHierarchy) return c;
			}
			return null;
		}

		// The row of that grid showing that player's name.
		static GameObject Row(string grid, string name)
		{
			foreach (Transform row in Find(grid).transform)
			{
				Transform label = Child(row, "Name");
				// A row matches when its Name child's label text equals the name; rows without a
				// Name child are skipped.
				if (label != null && label.GetComponent<UILabel>().text == name) return row.gameObject;
			}
			return null;
		}

		// A touch on a row's button, as the host's click gives it.
		static void Click(GameObject row, string button)
		{
			// DontRequireReceiver keeps a button with no OnClick handler from raising an error.
			Child(row.transform, button).gameObject.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
		}
	}
}
