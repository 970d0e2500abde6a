using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using GameServerStandIn;
using Thrift.Protocol;
using UnityEngine;

namespace Game.Tests
{
	/// <summary>
	/// One run of the game from its start (Host.Boot with the scene table) against the server stand-in
	/// in this process, with the host's own commands for the player's input.
	/// </summary>
	public sealed class GameSession : IDisposable
	{
		public readonly ScriptServer Server = new ScriptServer();
		public readonly string DataDir = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

		public GameSession(IEnumerable<string> script, string statusFile = null, string dataDir = null,
			string sdkAccount = Host.Boot.DefaultSdkAccount, bool android = false)
		{
			if (dataDir != null)
			{
				DataDir = dataDir;
			}
			ResetGame();
			Server.Log = TextWriter.Null;
			Server.Start(0, script);
			Host.Boot.Start(DataDir, "127.0.0.1:" + Server.Port, statusFile, sdkAccount, android);
		}

		public static string[] Script(string file)
		{
			return File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "scripts", file));
		}

		/// <summary>Runs frames (the network answers arrive on their own thread) until the condition holds.</summary>
		public void RunUntil(Func<bool> condition, string what, int milliseconds = 15000)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!condition())
			{
				if (watch.ElapsedMilliseconds > milliseconds)
				{
					throw new TimeoutException("Waited for " + what + "; the screen:\n" + Host.Program.ScreenText());
				}
				Host.Program.Step();
				Thread.Sleep(2);
			}
		}

		public void Frames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				Host.Program.Step();
			}
		}

		public void Do(string command)
		{
			Host.Program.Run(command);
		}

		public string Screen
		{
			get { return Host.Program.ScreenText(); }
		}

		public T Received<T>() where T : TBase
		{
			return Server.Received.OfType<T>().LastOrDefault();
		}

		public void WaitFor<T>() where T : TBase
		{
			RunUntil(() => Received<T>() != null, typeof(T).Name);
		}

		public void Login()
		{
			RunUntil(() => Engine.Find("GuestLoginButton") != null, "the login window");
			Do("click GuestLoginButton");
			RunUntil(() => WindowManagerBeh.curWindow == Window.MAIN && Engine.Find("Main") != null, "the main window");
		}

		public void Dispose()
		{
			foreach (GameObject go in Engine.Roots())
			{
				UnityEngine.Object.Destroy(go);
			}
			Engine.Frame();
			Server.Stop();
		}

		/// <summary>
		/// A fresh start in this process: the engine's objects go, and the game's singletons and the
		/// window manager's statics begin again as at program start.
		/// </summary>
		private static void ResetGame()
		{
			Engine.Reset();
			foreach (Type type in typeof(GameBeh).Assembly.GetTypes())
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (!field.IsInitOnly && !field.IsLiteral && field.FieldType == type && !type.IsValueType && !type.IsEnum)
					{
						field.SetValue(null, null);
					}
				}
			}
			WindowManagerBeh.windowStack.Clear();
			WindowManagerBeh.curWindow = Window.NULL;
			WindowManagerBeh.defaultWindow = Window.LOGIN;
		}
	}
}
