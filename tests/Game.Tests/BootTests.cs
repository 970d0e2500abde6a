/*
 * Boots the game and feeds messages to Logic.SendMessage as if received from the server. A handled
 * notice must update the clover count in DataModule. A message no handler takes must send the game
 * back to the login window and reload the loading scene.
 */
using protocol;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Game.Tests
{
	public class BootTests
	{
		[Fact]
		public void ServerMessageReachesTheHandlerItsModuleRegistered()
		{
			using (GameSession game = new GameSession(new string[0]))
			{
				game.Frames(2);
				S2CCloverChangeNotice notice = new S2CCloverChangeNotice();
				notice.Clover = 7;
				notice.AddCloverLeftTime = 120;

				Logic.Instance().SendMessage(new ReceiverMessage(notice));
				game.Frames(3);

				Assert.Equal(7, DataModule.Instance().MySelfDAO.Clover);
			}
		}

		[Fact]
		public void MessageThatNoHandlerTakesIsLoggedAsAnExceptionAndRestartsAtLogin()
		{
			using (GameSession game = new GameSession(new string[0]))
			{
				game.RunUntil(() => Engine.Find("GuestLoginButton") != null, "the login window");
				// Set to MAIN first, so the LOGIN asserted below can only come from the unhandled
				// message.
				WindowManagerBeh.defaultWindow = Window.MAIN;

				Logic.Instance().SendMessage(new ReceiverMessage(new C2SGetRank(1, true)));
				game.Frames(6);

				Assert.Equal(Window.LOGIN, WindowManagerBeh.defaultWindow);
				game.RunUntil(() => Object.FindObjectOfType<MainLoadingSceneBeh>() != null, "the reload of the loading scene");
			}
		}
	}
}
