// The boot scene: paths, the scene table, the SDK's callback object, and the boot object with GameBeh and
// its inspector settings.
using System;
using System.IO;
using System.IO.Compression;
using UnityEngine;

namespace Host
{
	public static class Boot
	{
		public const string DefaultServer = "127.0.0.1:18083";

		public const string DefaultSdkAccount = "Player:player:token";

		// dataDir: the device folder (persistentDataPath), a fresh temp folder when null;
		// server: HOST:PORT; statusFile: the server status JSON, the shipped one when null;
		// sdkAccount: NAME:PID:TOKEN that the platform SDK signs in with; android: start as the Android
		// platform, whose dataPath is the package (a zip with the packaged data under assets/).
		// Makes the boot object; the caller runs the frames.
		public static GameBeh Start(string dataDir = null, string server = DefaultServer, string statusFile = null,
			string sdkAccount = DefaultSdkAccount, bool android = false)
		{
			if (dataDir == null)
				dataDir = Path.Combine(Path.GetTempPath(), "game-data-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dataDir);
			Application.persistentDataPath = Path.GetFullPath(dataDir);
			Application.dataPath = AppContext.BaseDirectory.TrimEnd('/', '\\');
			if (statusFile == null)
				statusFile = Path.Combine(Application.dataPath, "StreamingAssets", "ServerStatus.json");
			int colon = server.LastIndexOf(':');
			AndroidJavaObject.Account = sdkAccount;
			if (android)
			{
				string package = Path.Combine(Path.GetTempPath(), "game-" + Guid.NewGuid().ToString("N") + ".apk");
				using (ZipArchive apk = ZipFile.Open(package, ZipArchiveMode.Create))
					foreach (string name in new[] { "ClientVersion.txt", "ResourceDatabase.txt", "AssetBundle.zip" })
						apk.CreateEntryFromFile(Path.Combine(Application.dataPath, "StreamingAssets", name), "assets/" + name);
				Application.dataPath = package;
				Application.platform = RuntimePlatform.Android;
			}

			Scenes.Register();
			GameBeh game = null;
			Engine.Build(() =>
			{
				// GameBeh.Awake's SDKManager.Init names this object for the SDK's answers (it keeps itself).
				GameObject sdk = new GameObject("SDKCallBacker");
				sdk.AddComponent<SDKCallBackScript>();
				sdk.AddComponent<ShareManager>();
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
