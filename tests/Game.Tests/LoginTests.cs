using System;
using System.IO;
using System.Linq;
using protocol;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// Start-up, guest login, create name and connection loss; the update error
	/// panel, the platform SDK login, clear account and the Android back key.
	/// </summary>
	public class LoginTests
	{
		[Fact]
		public void StartCopiesThePackagedResourcesAndShowsTheLoginWindow()
		{
			using (GameSession game = new GameSession(GameSession.Script("login.script")))
			{
				game.RunUntil(() => Engine.Find("GuestLoginButton") != null, "the login window");

				// Start-up must leave these three files in the session's data folder before the
				// login window counts as ready.
				Assert.True(File.Exists(Path.Combine(game.DataDir, "ClientVersion.txt")));
				Assert.True(File.Exists(Path.Combine(game.DataDir, "ResourceDatabase.txt")));
				Assert.True(File.Exists(Path.Combine(game.DataDir, "AssetBundle.zip")));
				// Screen lines take the form of an object name, two spaces and then the quoted
				// value, so the whole fragment is matched literally.
				Assert.Contains("version  \"v1.0.4\"", game.Screen);
				Assert.Null(Engine.Find("ServerState"));
			}
		}

		[Fact]
		public void ServerStatusNotOkShowsItsMessageAndOkQuits()
		{
			// The "N" Guid format gives 32 hex digits with no hyphens, so each run writes its own
			// status file in the temp folder.
			string status = Path.Combine(Path.GetTempPath(), "status-" + Guid.NewGuid().ToString("N") + ".json");
			// The message is percent-encoded, and the assert below expects it shown decoded, so
			// each %20 becomes a space.
			File.WriteAllText(status, "{\"status\":\"maintain\",\"message\":\"Back%20at%2010%20o'clock\"}");
			using (GameSession game = new GameSession(GameSession.Script("login.script"), status))
			{
				game.RunUntil(() => Engine.Find("ServerState") != null, "the server-state notice");

				Assert.Contains("Message  \"Back at 10 o'clock\"", game.Screen);
				game.Do("click ServerStateOKButton");
				Assert.True(Application.quitRequested);
			}
		}

		[Fact]
		public void UnreadableServerStatusShowsTheUpdateErrorPanelAndRetryGoesOn()
		{
			// Passing a path that does not exist makes the status unreadable, which this test
			// expects to bring up the update error panel.
			using (GameSession game = new GameSession(GameSession.Script("login.script"), "/nonexistent/status.json"))
			{
				game.RunUntil(() => Engine.Find("UpdateResErrorPanel") != null, "the update error panel");

				Assert.Contains("infoLabel  \"1040001\"", game.Screen);
				game.Do("click RetryButton");
				Assert.Null(Engine.Find("UpdateResErrorPanel"));
				game.RunUntil(() => Engine.Find("GuestLoginButton") != null, "the login window");
			}
		}

		[Fact]
		public void AndroidStartReadsThePackageAndTheBackKeyAsksBeforeExiting()
		{
			using (GameSession game = new GameSession(GameSession.Script("login.script"), android: true))
			{
				game.RunUntil(() => Engine.Find("GuestLoginButton") != null, "the login window");
				Assert.True(File.Exists(Path.Combine(game.DataDir, "AssetBundle.zip")));

				// Escape is pressed twice: the first time checks that Cancel closes the panel, the
				// second that confirming exits.
				game.Do("key escape");
				game.RunUntil(() => Engine.Find("ExistGamePanel") != null, "the exit panel");
				game.Do("click CancelExistGameButton");
				Assert.Null(Engine.Find("ExistGamePanel"));
				game.Do("key escape");
				game.RunUntil(() => Engine.Find("ExistGamePanel") != null, "the exit panel");
				// The settings file is deleted before confirming, so the next assert proves that
				// exiting writes it again.
				File.Delete(Path.Combine(game.DataDir, "setting"));
				game.Do("click ExistGameButton");
				Assert.True(File.Exists(Path.Combine(game.DataDir, "setting")));
				Assert.True(Application.quitRequested);
			}
		}

		[Fact]
		public void GuestLoginSendsTheLoginAndLoadRequestsAndOpensTheMainWindow()
		{
			using (GameSession game = new GameSession(GameSession.Script("login.script")))
			{
				game.Login();

				LoginReq login = game.Received<LoginReq>();
				// A guest login must send a non-empty name and use that same name as its Pid.
				Assert.False(string.IsNullOrEmpty(login.Name));
				Assert.Equal(login.Name, login.Pid);
				// The comparison is on the exact order of all received message types, so any
				// extra, missing or reordered request fails it.
				Assert.Equal(new[] { "LoginReq", "C2SSystemInfo", "LoadUserInfoReq", "C2SLoadUserOtherInfo" },
					game.Server.Received.Select(m => m.GetType().Name).ToArray());
				Assert.Contains("playerNameLabel  \"Guest\"", game.Screen);
				Assert.Contains("goldLabel  \"10,000\"", game.Screen);
			}
		}

		[Fact]
		public void PlatformSdkLoginSendsTheSdkAccountsPidAndTokenAndOpensTheMainWindow()
		{
			// Flips the "tf" value in the Challenge reply from 0 to 1. The sdkAccount string
			// "alice:p42:t42" then shows up as the Email, Pid and Token asserted below.
			string[] script = GameSession.Script("login.script").Select(l => l.Replace("Challenge {\"1\":{\"tf\":0}", "Challenge {\"1\":{\"tf\":1}")).ToArray();
			using (GameSession game = new GameSession(script, sdkAccount: "alice:p42:t42"))
			{
				game.Login();

				Assert.Equal("p42", game.Received<LoginReq>().Pid);
				Assert.Equal("t42", game.Received<LoginReq>().Token);
				Assert.Equal("alice", game.Received<C2SSystemInfo>().Email);
			}
		}

		[Fact]
		public void SecondStartLogsInWithTheAccountSavedInTheDataFolder()
		{
			string first;
			string dataDir;
			using (GameSession game = new GameSession(GameSession.Script("login.script")))
			{
				game.Login();
				first = game.Received<LoginReq>().Name;
				dataDir = game.DataDir;
			}
			// Reusing the first session's data folder shows that the guest account is saved on
			// disk and read back at the next start.
			using (GameSession game = new GameSession(GameSession.Script("login.script"), dataDir: dataDir))
			{
				game.Login();

				Assert.Equal(first, game.Received<LoginReq>().Name);
			}
		}

		[Fact]
		public void AccountFormLogsInWithTheTypedAccount()
		{
			using (GameSession game = new GameSession(GameSession.Script("login.script")))
			{
				game.RunUntil(() => Engine.Find("AccountLoginButton") != null, "the login window");
				game.Do("click AccountLoginButton");
				game.Do("type AccountInput alice");
				game.Do("type PasswordInput secret");
				game.Do("click LoginButton");
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.MAIN && Engine.Find("Main") != null, "the main window");

				Assert.Equal("alice", game.Received<LoginReq>().Name);
				Assert.Equal("alice", game.Received<LoginReq>().Pid);
				// The saved account file must hold the typed account but never the password.
				string saved = File.ReadAllText(Path.Combine(game.DataDir, "info"));
				Assert.Contains("alice", saved);
				Assert.DoesNotContain("secret", saved);
			}
		}

		[Fact]
		public void LoginRefusedWithAnErrorStatusStaysAtTheLoginWindow()
		{
			// Every "on LoginReq" script line is swapped for one that answers with status 103 and
			// no other fields.
			string[] script = GameSession.Script("login.script")
				.Select(l => l.StartsWith("on LoginReq ") ? "on LoginReq send LoginRsp {\"1\":{\"i32\":103}}" : l).ToArray();
			using (GameSession game = new GameSession(script))
			{
				game.RunUntil(() => Engine.Find("GuestLoginButton") != null, "the login window");
				game.Do("click GuestLoginButton");
				// WaitFor makes sure the request arrived, and the 500 ms that follow give the
				// client time to act on the refusal before the absence checks run.
				game.WaitFor<LoginReq>();
				RunFor(game, 500);

				// Received returns null when no message of that type reached the server.
				Assert.Null(game.Received<LoadUserInfoReq>());
				Assert.NotNull(Engine.Find("GuestLoginButton"));
				Assert.Null(Engine.Find("Main"));
			}
		}

		[Fact]
		public void NewUserChoosesAHeroAndANameAndReachesTheMainWindow()
		{
			using (GameSession game = new GameSession(GameSession.Script("createname.script")))
			{
				OpenCreateName(game);
				game.Do("click halfRole1");
				// Thirty frames pass so the chosen hero's name is on screen before it is checked.
				game.Frames(30);
				Assert.Contains("RoleName  \"Bruno\"", game.Screen);
				game.Do("click ConfirmRoleButton");
				game.Do("type NameInput Bob");
				game.Do("click CreateNameButton");

				game.WaitFor<CreateUserInfoReq>();
				Assert.Equal("Bob", game.Received<CreateUserInfoReq>().NickName);
				// Choosing halfRole1 is expected to send hero config 101002, which the main window
				// then shows as its portrait.
				Assert.Equal("101002", game.Received<CreateUserInfoReq>().HeroConfigId);
				game.RunUntil(() => WindowManagerBeh.curWindow == Window.MAIN && Engine.Find("Main") != null, "the main window");
				Assert.Contains("playerNameLabel  \"Bob\"", game.Screen);
				Assert.Contains("portraitSprite  [Hero_101002]", game.Screen);
			}
		}

		[Fact]
		public void NameWithAShieldedWordIsRefusedWithoutARequest()
		{
			using (GameSession game = new GameSession(GameSession.Script("createname.script")))
			{
				OpenCreateName(game);
				game.Do("click ConfirmRoleButton");
				// This name must be turned down in the client: no CreateUserInfoReq is sent, and a
				// message box hides the name box until OK is clicked.
				game.Do("type NameInput GMaster");
				game.Do("click CreateNameButton");
				RunFor(game, 300);

				Assert.Null(game.Received<CreateUserInfoReq>());
				Assert.Contains("Message  \"[2A526B]1000001[-]\"", game.Screen);
				Assert.Null(Engine.Find("CreateNameBox"));
				game.Do("click ConfirmOKButton");
				Assert.NotNull(Engine.Find("CreateNameBox"));
			}
		}

		[Fact]
		public void NicknameErrorStatusShowsTheNoticeInTheCreateNameWindow()
		{
			// The server's reply to CreateUserInfoReq is replaced by status 120 with two empty
			// strings.
			string[] script = GameSession.Script("createname.script")
				.Select(l => l.StartsWith("on CreateUserInfoReq ") ? "on CreateUserInfoReq send CreateUserInfoRsp {\"1\":{\"i32\":120},\"2\":{\"str\":\"\"},\"3\":{\"str\":\"\"}}" : l).ToArray();
			using (GameSession game = new GameSession(script))
			{
				OpenCreateName(game);
				game.Do("click ConfirmRoleButton");
				game.Do("type NameInput Bob");
				game.Do("click CreateNameButton");
				game.RunUntil(() => game.Screen.Contains("textLabel  \"????????????\""), "the failure notice");

				Assert.Equal(Window.CREATENAME, WindowManagerBeh.curWindow);
				// No follow-up load request may be sent, so the client stays in the create-name
				// window.
				Assert.Null(game.Received<C2SLoadUserOtherInfo>());
			}
		}

		[Fact]
		public void ConnectionLostDuringPlayShowsTheNoticeAndTheNextSendGoesBackToLoginWhereTheAccountIsCleared()
		{
			// Sets field "10" of the script's reply from tf 0 to tf 1 before the session starts.
			string[] script = GameSession.Script("login.script").Select(l => l.Replace("\"10\":{\"tf\":0}", "\"10\":{\"tf\":1}")).ToArray();
			using (GameSession game = new GameSession(script))
			{
				game.Login();
				game.Server.Stop();
				game.RunUntil(() => Engine.Find("NetDisconnectionScreen") != null, "the disconnection notice");
				game.Do("click NetDisconnectionScreen");
				// Dismissing the notice leaves the main window open. Only the next action that
				// contacts the server returns to login.
				Assert.NotNull(Engine.Find("Main"));

				game.Do("click AllRankButton");
				game.RunUntil(() => Engine.Find("GuestLoginButton") != null, "the login window");
				Assert.Null(Engine.Find("Main"));

				Assert.True(File.Exists(Path.Combine(game.DataDir, "info")));
				game.Do("click ClearAccountButton");
				game.Do("click sureBtn");
				// Clearing the account needs a confirmation and then removes the saved account
				// file.
				Assert.False(File.Exists(Path.Combine(game.DataDir, "info")));
			}
		}

		/// <summary>
		/// Each case breaks the connection in a different way and expects the same disconnection
		/// notice with login as the default window.
		/// </summary>
		[Theory]
		[InlineData("connection refused")]
		[InlineData("repeated login notice")]
		public void BrokenConnectionShowsTheDisconnectionNotice(string how)
		{
			using (GameSession game = new GameSession(GameSession.Script("login.script")))
			{
				// In the refused case the server is stopped before the guest click. In the other
				// case the server pushes a LoginRepeatNotice after a successful login.
				if (how == "connection refused")
				{
					game.RunUntil(() => Engine.Find("GuestLoginButton") != null, "the login window");
					game.Server.Stop();
					game.Do("click GuestLoginButton");
				}
				else
				{
					game.Login();
					game.Server.Send(new LoginRepeatNotice());
				}
				game.RunUntil(() => Engine.Find("NetDisconnectionScreen") != null, "the disconnection notice");

				game.Do("click NetDisconnectionScreen");
				Assert.Null(Engine.Find("NetDisconnection"));
				Assert.Equal(Window.LOGIN, WindowManagerBeh.defaultWindow);
			}
		}

		private static void OpenCreateName(GameSession game)
		{
			// Clicking guest login here opens the create-name window, because the createname
			// script is in use.
			game.RunUntil(() => Engine.Find("GuestLoginButton") != null, "the login window");
			game.Do("click GuestLoginButton");
			game.RunUntil(() => Engine.Find("ConfirmRoleButton") != null, "the create-name window");
		}

		private static void RunFor(GameSession game, int milliseconds)
		{
			// The deadline is wall-clock time, so for 500 ms the game keeps running frames until
			// UtcNow reaches the start time plus 500 ms.
			DateTime end = DateTime.UtcNow.AddMilliseconds(milliseconds);
			game.RunUntil(() => DateTime.UtcNow >= end, "the time to pass");
		}
	}
}
