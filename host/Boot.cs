// The boot scene: paths, the scene table, and the boot object with GameBeh and its inspector settings.
using System;
using System.IO;
using UnityEngine;

namespace Host
{
	public static class Boot
	{
		public const string DefaultServer = "127.0.0.1:18083";

		// dataDir: the device folder (persistentDataPath), a fresh temp folder when null;
		// server: HOST:PORT; statusFile: the server status JSON, the shipped one when null.
		// Makes the boot object; the caller runs the frames.
		public static GameBeh Start(string dataDir = null, string server = DefaultServer, string statusFile = null)
		{
			if (dataDir == null)
				dataDir = Path.Combine(Path.GetTempPath(), "game-data-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dataDir);
			Application.persistentDataPath = Path.GetFullPath(dataDir);
			Application.dataPath = AppContext.BaseDirectory.TrimEnd('/', '\\');
			if (statusFile == null)
				statusFile = Path.Combine(Application.dataPath, "StreamingAssets", "ServerStatus.json");
			int colon = server.LastIndexOf(':');

			Scenes.Register();
			GameBeh game = null;
			Engine.Build(() =>
			{
				GameObject go = new GameObject("Game");
				go.AddComponent<AudioListener>();
				game = go.AddComponent<GameBeh>();
				game.ServerIP = server.Substring(0, colon);
				game.ServerPort = int.Parse(server.Substring(colon + 1));
				game.isFixedPort = true;
				game.isIP = true;
				game.RequestServerStateURL = new Uri(Path.GetFullPath(statusFile)).AbsoluteUri;
			});
			return game;
		}
	}
}
