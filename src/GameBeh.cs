/*
 * Root object that boots the game and persists across scenes. Awake publishes the static instance,
 * initializes the SDK and every module singleton, loads saved settings (writing them first if none
 * exist) and disables screen sleep; Start then loads the main loading scene. Each frame it drives
 * Logic, TimerModule and the Android key listener. It also plays music and sounds from named spawn
 * pools, switches scenes through an empty scene, opens the network connection, and shuts down
 * network, resources, logging and asset bundles when the app is backgrounded or this object is
 * destroyed.
 */
using System.Collections;
using UnityEngine;
using zillionaire.data;
using zillionaire.module.dice;
using zillionaire.module.herocard;
using zillionaire.module.item;
using zillionaire.module.main;
using zillionaire.module.shop;
using PathologicalGames;
using System.Collections.Generic;
using zillionaire.module.friends;
using zillionaire.uicommon;

using System;

public class GameBeh : MonoBehaviour {

    public string RequestServerStateURL = "http://status.game.example:8080/ServerStatus/FetchServerStatus";
    public string ResourceUpdateURL = "http://dev1.update.example:8080/upload/";
    public static readonly string ServerStatusOK = "ok";
    public string ServerIP = "203.0.113.10";
    public bool isFixedPort= false;
	public int ServerPort = 8083;
	public bool isIP = true;

    public bool checkResUpdate = false;
    /// <summary>
    /// Aspect ratio (width over height) below which layout scripts scale by width instead of
    /// height.
    /// </summary>
    public const float Iphone4Rate = 1.5f;
    public const float MaxSupportAspect = 1.77f;
    public const int LayoutWidth = 960;
    public const int LayoutHeight = 640;
	public const string MainLoadingScene = "MainLoadingLogin";
    public const string FightLoadingScene = "FightLoadingScene";
    public const string RookieLoadingScene = "RookieLoadingScene";
    public const string FightScene = "FightScene";
    public const string StarFightScene = "StarFightScene";
    public const string MainScene = "Athena_Main";
    public const string RookieFightScene = "RookieFightScene";
    public const string ExistFightLoadingScene = "ExitFightLoadingScene";
    public const string EmptyScene = "EmptyScene";
    public const string AudioPoolName = "MainAudio";
	public const string FightPoolName = "FightAudio";
    public const string GFXPoolName = "GFX";

	public string Source = "AppStore";
	string clientVersion = "1.0.4";
	AudioListener audioListener;
	AudioSource curBGAudioSrc;

	private static GameBeh instance;
    public static GameBeh Instance() {
        return instance;
    }

    /// <summary>
    /// The single-mode load of the empty scene clears the previous scene's objects, apart from
    /// those kept with DontDestroyOnLoad; the target is then added on top.
    /// </summary>
    public void LoadLevel(string levelName) {
        Application.LoadLevel (EmptyScene);
        Application.LoadLevelAdditive (levelName);
    }
    
	public AudioSource PlayMainBackgroundMusic(string name, bool loop = true) {
        // If the requested clip name matches the current source's clip, the current source is
        // returned so the main music does not restart. The fight path has no such check and always
        // spawns again.
        if (curBGAudioSrc != null && name == curBGAudioSrc.clip.name) {
			return curBGAudioSrc;
		}

		return PlayBackgroundMusic(PoolManager.Pools[AudioPoolName], name, loop);
	}

    public AudioSource PlayFightBackgroundMusic(string name, bool loop = true) {
        return PlayBackgroundMusic(PoolManager.Pools[FightPoolName], name, loop);
    }

    private AudioSource PlayBackgroundMusic(SpawnPool audioPool, string name, bool loop = true) {
		LogModule.LogAssert (!string.IsNullOrEmpty (name), "Error Sound: " + name);
        if (curBGAudioSrc != null && audioPool.IsSpawned(curBGAudioSrc.transform) && curBGAudioSrc.loop) {
            //如果当前播放的是循环播放音频，需要主动回收，防止OneShot循环时，当前正在播放被关闭吐出
            audioPool.Despawn(curBGAudioSrc.transform);
        }
		
		// The prefab is found by name in the pool. The spawned source becomes curBGAudioSrc, which
		// the next call compares against and may despawn.
		AudioSource bgPrefab = audioPool.prefabs[name].GetComponent<AudioSource>();
		curBGAudioSrc = audioPool.Spawn(bgPrefab, loop);
        return curBGAudioSrc;
    }
    
	/// <summary>
	/// Mutes or restores all audio through the global listener volume and also toggles UI button
	/// sounds.
	/// </summary>
	public void EnableAudio(bool enable){

		if(enable){
			AudioListener.volume = 1;
			UIPlaySound.isPlaySound = true;
		} else {
			AudioListener.volume = 0;
			UIPlaySound.isPlaySound = false;
		}
	}

    /// <summary>
    /// Spawns the named prefab from the main audio pool with loop false and returns the spawned
    /// source.
    /// </summary>
    public AudioSource PlaySound(string sound) {
		LogModule.LogAssert(!string.IsNullOrEmpty(sound), "Error Sound: " + sound);
        //默认播放一次
		SpawnPool audioPool = PoolManager.Pools[AudioPoolName];
		AudioSource audioSrc = audioPool.prefabs[sound].GetComponent<AudioSource>();
		if(!string.IsNullOrEmpty(sound)) {
			audioSrc = audioPool.Spawn(audioSrc, false);
		}

        return audioSrc;
	}

	void Awake () {

		DontDestroyOnLoad (gameObject);
		instance = this;

		audioListener = GetComponent<AudioListener>();

		//SDK Init
		SDKManager.Init();

		Logic.Instance();
		LogModule.Instance ();
		Net.Instance ();
		TimerModule.Instance ();
		ResourceModule.Instance ();

		//Module
		DataModule.Instance ();
		ShopModule.Instance ();
		DiceModule.Instance ();
		HeroCardModule.Instance ();
		ItemModule.Instance ();
		MainModule.Instance ();
        RookieModule.Instance();
        RoomModule.Instance();
        FriendsModule.Instance();

		FightModule.Instance ();

		// On first run, default settings are written so that LoadGameSetting below has data to
		// read.
		if (!MainModule.Instance ().SettingDataExist ()) {
			MainModule.Instance().WriteGameSetting();
		}
		
		MainModule.Instance ().LoadGameSetting ();
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}

	void Start () {
        Application.LoadLevel(MainLoadingScene);
	}

    /// <summary>
    /// Logic and TimerModule have no Update of their own here; this object ticks them once per
    /// frame.
    /// </summary>
    void Update() {

		Logic.Instance ().Update ();
		TimerModule.Instance ().Update ();

		AndroidSpecialKeyListener.KeyListen();
    }

    /// <summary>
    /// The message text is ignored; going to the background is treated like a voluntary shutdown.
    /// </summary>
    public void OnApplicationDidEnterBackground(string msg) {
        this.Shutdown(true);
    }

    /// <summary>
    /// Settings are saved before shutdown tears down the modules.
    /// </summary>
    void OnDestroy() {
		MainModule.Instance().WriteGameSetting();
		this.Shutdown(true);
    }

	/// <summary>
	/// Unless isFixedPort is set, a port from 8080 to 8089 is picked, since the integer Range
	/// excludes 8090.
	/// </summary>
	public void StartConnection() {
		if(!isFixedPort)
		ServerPort = UnityEngine.Random.Range(8080, 8090);
        Net.Instance().Start(ServerIP, ServerPort,isIP);
    }

    /// <summary>
    /// The initiative flag is set on Net before its Shutdown runs, so the disconnect can be told
    /// apart from a dropped connection.
    /// </summary>
    public void Shutdown(bool isInitiative){
        Net.Instance().IsInitiativeDisconnection = isInitiative;
        Net.Instance().Shutdown();
        ResourceModule.Instance().Shutdown();
		LogModule.Instance().Shutdown();
		PlatformLoginModule.Instance().SetInGame(false);

        AssetBundleManager.Instance().Unload();
        UnityEngine.Debug.Log("Game Over!");
    }

    public string ClientVersion {
        get {
            return clientVersion;
        }

        set {
            clientVersion = value;
        }
    }

    public delegate void WaitSecondDelegate(object arg = null);
    /// <summary>
    /// Runs callback with arg after delay seconds in a coroutine on this persistent object; a null
    /// callback is skipped.
    /// </summary>
    public void WaitSeconds(float delay, WaitSecondDelegate callback, object arg = null) {
        StartCoroutine(WaitSecondsCallback(delay, callback, arg));
    }

    IEnumerator WaitSecondsCallback(float delay, WaitSecondDelegate callback, object arg) {
		yield return new WaitForSeconds(delay);
        if (callback != null) callback(arg);
	}
}
