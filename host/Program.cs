// The start: options, the boot object, frames in real time, and typed commands as the stand-in for touch.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using UnityEngine;

namespace Host
{
	/// <summary>
	/// Runs the host loop. It reads option pairs, boots the game, and then alternates between
	/// console commands and engine frames. A background thread queues typed lines. The main loop
	/// runs one queued command if there is one, and otherwise steps one frame and sleeps 10 ms.
	/// After every frame, activeSince records when each object became active, so a click by name
	/// picks the newest object with that name.
	/// </summary>
	public static class Program
	{
		// When each active object was last seen becoming active (the newest wins a click by name).
		static readonly Dictionary<GameObject, long> activeSince = new Dictionary<GameObject, long>();
		/// <summary>
		/// Rises by one for each newly active object. For example, if two "OK" buttons hold stamps
		/// 5 and 9, a click on OK reaches the one stamped 9.
		/// </summary>
		static long stamp;

		public static int Main(string[] args)
		{
			string data = null, server = Boot.DefaultServer, status = null, account = Boot.DefaultSdkAccount;
			bool android = false;
			// Options are read in pairs, so a trailing unpaired argument is ignored. An unknown
			// option, or --platform with any value but android, prints the usage line and exits
			// with 2.
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--data") data = args[i + 1];
				else if (args[i] == "--server") server = args[i + 1];
				else if (args[i] == "--status") status = args[i + 1];
				else if (args[i] == "--sdk-account") account = args[i + 1];
				else if (args[i] == "--platform" && args[i + 1] == "android") android = true;
				else { Console.Error.WriteLine("usage: Host [--server HOST:PORT] [--data DIR] [--status FILE] [--sdk-account NAME:PID:TOKEN] [--platform android]"); return 2; }
			}
			Boot.Start(data, server, status, account, android);

			BlockingCollection<string> commands = new BlockingCollection<string>();
			Thread reader = new Thread(() =>
			{
				string typed;
				while ((typed = Console.ReadLine()) != null) commands.Add(typed);
				// When input ends, a quit command is queued so the main loop still exits.
				commands.Add("quit");
			});
			// As a background thread, the reader blocked in ReadLine does not keep the process
			// alive after Main returns.
			reader.IsBackground = true;
			reader.Start();

			string line;
			while (!Application.quitRequested)
			{
				if (commands.TryTake(out line))
				{
					if (!Run(line.Trim())) break;
					// Skipping the frame lets commands queued together run back to back before the
					// next frame.
					continue;
				}
				Step();
				Thread.Sleep(10);
			}
			// Quitting, as the engine does: the scene goes (GameBeh saves its settings and shuts the connection).
			Engine.BroadcastAll("OnApplicationQuit");
			foreach (GameObject go in Engine.Roots()) UnityEngine.Object.Destroy(go);
			// Runs one last frame after the destroys are requested.
			Engine.Frame();
			return 0;
		}

		public static void Step()
		{
			Engine.Frame();
			// Refreshing after each frame gives objects activated during that frame their stamps
			// in frame order.
			Refresh();
		}

		static void Refresh()
		{
			HashSet<GameObject> active = new HashSet<GameObject>();
			foreach (GameObject root in Engine.Roots()) Collect(root.transform, active);
			// Iterates over a copy because removing keys while enumerating the dictionary would
			// throw. A removed object gets a new, higher stamp if it becomes active again.
			foreach (GameObject go in new List<GameObject>(activeSince.Keys))
				if (!active.Contains(go)) activeSince.Remove(go);
			foreach (GameObject go in active)
				if (!activeSince.ContainsKey(go)) activeSince[go] = ++stamp;
		}

		static void Collect(Transform t, HashSet<GameObject> active)
		{
			// An inactive object hides its whole subtree, so its children are not visited.
			if (!t.gameObject.activeInHierarchy) return;
			active.Add(t.gameObject);
			foreach (Transform c in t) Collect(c, active);
		}

		// Runs one command; false on quit.
		public static bool Run(string line)
		{
			if (line.Length == 0) return true;
			// Splits at the first space only, so the text of "type NAME TEXT" keeps its spaces.
			// The type command then splits again at 179.
			string[] parts = line.Split(new[] { ' ' }, 2);
			string arg = parts.Length > 1 ? parts[1].Trim() : "";
			try
			{
				switch (parts[0])
				{
					case "click":
						{
							GameObject go = Clickable(arg);
							AbsTileBeh tile = go == null ? null : go.GetComponent<AbsTileBeh>();
							if (go == null) Console.WriteLine("> no active clickable object " + arg);
							// A tap on the board reaches the tile once, through the tile layer, while the layer takes touches.
							else if (tile != null && !TileLayerBeh.Instance().IsAllowedTouch) Console.WriteLine("> the board takes no touch now");
							else if (tile != null) tile.OnClick();
							else go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
							break;
						}
					case "press":
					case "release":
						{
							GameObject go = Clickable(arg);
							if (go == null) Console.WriteLine("> no active clickable object " + arg);
							else go.SendMessage("OnPress", parts[0] == "press", SendMessageOptions.DontRequireReceiver);
							break;
						}
					case "type":
						{
							string[] nt = arg.Split(new[] { ' ' }, 2);
							GameObject go = Engine.Find(nt[0]);
							UIInput[] input = go == null ? new UIInput[0] : go.GetComponents<UIInput>();
							if (input.Length == 0) Console.WriteLine("> no active input " + nt[0]);
							else input[0].value = nt.Length > 1 ? nt[1] : "";
							break;
						}
					case "key":
						if (arg == "escape") Input.PressKey(KeyCode.Escape);
						else Console.WriteLine("> unknown key " + arg);
						break;
					case "frames":
						// A bad number throws and is reported by the catch below. Zero or a
						// negative number runs no frames.
						for (int n = int.Parse(arg); n > 0; n--) Step();
						break;
					case "dump":
						Console.Write(ScreenText());
						break;
					case "quit":
						return false;
					default:
						Console.WriteLine("> commands: click NAME | press NAME | release NAME | type NAME TEXT | key escape | frames N | dump | quit");
						break;
				}
			}
			catch (Exception e)
			{
				// Any failure in a command is printed, and the loop goes on.
				Console.WriteLine("> " + line + ": " + e);
			}
			return true;
		}

		// The active object of that name whose collider (if any) is enabled, the most recently activated.
		static GameObject Clickable(string name)
		{
			// Refreshes first, so objects activated since the last frame are also candidates.
			Refresh();
			GameObject best = null;
			long bestStamp = -1;
			foreach (KeyValuePair<GameObject, long> e in activeSince)
			{
				GameObject go = e.Key;
				if (go.name != name || !go.activeInHierarchy) continue;
				Collider[] c = go.GetComponents<Collider>();
				// Only the first collider is checked. An object with no collider always qualifies.
				if (c.Length > 0 && !c[0].enabled) continue;
				if (e.Value > bestStamp) { best = go; bestStamp = e.Value; }
			}
			return best;
		}

		// What dump prints: the active objects with each label's text and sprite name.
		public static string ScreenText()
		{
			StringBuilder sb = new StringBuilder();
			foreach (GameObject root in Engine.Roots()) Dump(root.transform, 0, sb);
			return sb.ToString();
		}

		static void Dump(Transform t, int depth, StringBuilder sb)
		{
			GameObject go = t.gameObject;
			if (!go.activeInHierarchy) return;
			// Indents two spaces per level of depth.
			sb.Append(' ', depth * 2).Append(go.name);
			foreach (UILabel label in go.GetComponents<UILabel>()) sb.Append("  \"").Append(label.text).Append('"');
			foreach (UISprite sprite in go.GetComponents<UISprite>()) sb.Append("  [").Append(sprite.spriteName).Append(']');
			sb.AppendLine();
			foreach (Transform c in t) Dump(c, depth + 1, sb);
		}
	}
}
