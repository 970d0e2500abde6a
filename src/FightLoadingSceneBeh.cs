/*
 * Runs the loading screen that comes before a fight. Start begins loading and shows a random tip.
 * Load reads the fight snapshot and map configs from FightModule and Config to list audio and
 * effect resource names, then a coroutine loads them into PoolManager spawn pools, then loads each
 * player's hero and dice asset bundles, and finally calls PreLoadDone. Once the base class reports
 * completion, LoadDoneCallback starts the fight scene and UI and picks the background music.
 * LoadSceneName tells the base class which scene to load from the map id.
 */
using UnityEngine;
using System.Collections;
using protocol;
using config;
using PathologicalGames;
using System.Collections.Generic;
using System.IO;
using System;

public class FightLoadingSceneBeh : AbsLoadingSceneBeh {
	/// <summary>
	/// Prefix for Resources paths of effect prefabs, e.g. name "Boom" is tried as "GFX/Boom",
	/// "GFX/BoomL" and "GFX/BoomR".
	/// </summary>
	public const string GFXPath = "GFX/";
	public const string SoundPath = "Prefabs/Sound/";

	#region override func

	void Start() {
		Load ();

		// The int overload of Random.Range excludes its upper bound, so the tip id falls in
		// 1090000..1090024, which gives 25 possible tips.
		int id = UnityEngine.Random.Range( 1090000 , 1090025 );
		tipsLabel.text = Config.Instance ().GetTransateConfig (id.ToString ()).Description;
	}

	/// <summary>
	/// Both collectors read FightModule's snapshot and map configs, so these must be set before
	/// Load runs. The lists are built in full before the preload coroutine starts.
	/// </summary>
	public override void Load() {
		base.Load ();
		List<string> audioList = CollectPreloadAudios() ;
		List<string> gfxList = CollectPreloadGFXs ();

		//预加载
		StartCoroutine(Preload(audioList, gfxList));
	}

	/// <summary>
	/// Called after loading finishes. It starts the 2D fight scene and the fight UI from the same
	/// snapshot, then picks the music, and only then clears IsHandling and enables the dialogue and
	/// quit buttons.
	/// </summary>
	protected override void LoadDoneCallback() {
		base.LoadDoneCallback ();

		FightSnapshootDTO snapshootDTO = FightModule.Instance().Snapshoot;
		Fight2dSceneBeh.Instance().StartFight(snapshootDTO.MapConfigId, snapshootDTO.PlayerList, snapshootDTO.TileMap);
		UIFightSceneBeh.Instance().StartFight(snapshootDTO.RoomType, FightModule.Instance().MyPlayerIndex, FightModule.Instance().heroDict);

		// Ten or fewer rounds left picks the late-game track. For example, LeftRound 10 plays
		// LastBackgroundMusic and LeftRound 11 plays PreBackgroundMusic.
		if(FightModule.Instance().LeftRound <= 10) {
			GameBeh.Instance().PlayFightBackgroundMusic(FightModule.Instance().FightMapConf.LastBackgroundMusic, true);
		}else {
			GameBeh.Instance().PlayFightBackgroundMusic(FightModule.Instance().FightMapConf.PreBackgroundMusic, true);
		}
		
		FightModule.Instance().IsHandling = false;

		UIFightSceneBeh.Instance().dialogueBtn.isEnabled = true;
		UIFightSceneBeh.Instance().quitFightBtn.isEnabled = true;
	}

	#endregion

	#region privacy func

	private IEnumerator Preload(List<string> audioList, List<string> gfxList) {
		// The total counts only list entries, so the hero and dice bundle loads that follow add
		// nothing to it.
		preloadCount = audioList.Count + gfxList.Count;
		//资源预加载
		yield return StartCoroutine (PreloadAudios (audioList));
		// Each yield on a nested StartCoroutine waits until that coroutine ends, so audio, effects
		// and bundles load one after another, never at once.
		yield return StartCoroutine(PreloadGFXs(gfxList));

		//Preload the Heros and Dices
		yield return StartCoroutine(PreloadHerosAndDices());

		//预加载完毕
		PreLoadDone ();
	}

	private IEnumerator PreloadAudios(List<string> audioList) {
		//Preload the Audio List

		//[1] Destroy the MainAudio
		SpawnPool audioPool = null;

		// Removes the MainAudio pool if one exists, then puts all fight sounds in a fresh
		// FightAudio pool.
		if(PoolManager.Pools.TryGetValue("MainAudio", out audioPool)){
			PoolManager.Pools.Destroy("MainAudio");
		}
		
		//[2] Create the Fight Audio
		audioPool = PoolManager.Pools.Create("FightAudio");

		//[3] Load Audio
		for (int i= 0; i < audioList.Count; ++i) {
			string audio = audioList[i];

			// Names that are null, empty or only whitespace are skipped, yet they still advance
			// curPreloadCount on the next line.
			if(!String.IsNullOrEmpty(audio) && !String.IsNullOrEmpty(audio.Trim())) {
				CreateAudioSrcPrefabsTool (audioPool, audio);
			}

			curPreloadCount++;
			// Waits one frame per entry so that loading is spread over frames.
			yield return null;

		}
	}

	private IEnumerator PreloadGFXs(List<string> gfxList) {
		//Preload the GFX List
		SpawnPool gfxPool = null;
		// The GFX pool is destroyed and created again on every load, so it holds only this fight's
		// effects.
		if (PoolManager.Pools.TryGetValue ("GFX", out gfxPool)) {
			PoolManager.Pools.Destroy("GFX");
		}
		
		gfxPool = PoolManager.Pools.Create ("GFX");

		for (int i= 0; i < gfxList.Count; ++i) {
			string gfx = gfxList[i];
				// Empty names and names already pooled are filtered inside CreateGFXPrefabsTool.
				CreateGFXPrefabsTool (gfxPool, gfx);
			
			yield return null;
		}
	}

	private IEnumerator PreloadHerosAndDices(){
		FightSnapshootDTO snapshoot = FightModule.Instance ().Snapshoot;

		// For each player, in list order, loads the hero model bundle and then the dice icon
		// bundle.
		for (int i = 0; i< snapshoot.PlayerList.Count; ++i) {
			PlayerDTO playerDTO = snapshoot.PlayerList[i];
			HeroDTO heroDTO = playerDTO.Hero;
			DiceDTO diceDTO = playerDTO.Dice;
			
			//1.hero model
			BaseHeroConfig heroConf = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId);
			yield return StartCoroutine(AssetBundleManager.Instance().LoadHeroAssetBundle(heroConf.ModelId));
			
			//2.dice icon
			BaseDiceConfig diceConf = Config.Instance().GetBaseDiceConfig(diceDTO.ConfigId);
			yield return StartCoroutine(AssetBundleManager.Instance().LoadDiceAssetBundle(diceConf.Icon));
		}
	}

	private List<string> CollectPreloadGFXs(){
		List<string> gfxList = new List<string> ();

		gfxList.AddRange (GetFightChanceCardGFXs ());

		gfxList.AddRange (GetFightEventGFXs ());

		gfxList.AddRange (GetHeroAndDiceGFXs ());

		return gfxList;
	}

	private List<string> GetFightChanceCardGFXs(){
		List<string> gfxList = new List<string>();

		// Event ids are the map id followed by a three-digit index from 1 to 21. For example, map
		// "301" with i = 7 gives "301007". Events that have no Gfx are skipped.
		for (int i = 1; i <= 21; i++) {
			string eventId = FightModule.Instance().FightMapConf.Id+String.Format("{0:D3}", i);
			string gfx  = Config.Instance().GetFightEventConfig(eventId).Gfx;

			if(String.IsNullOrEmpty(gfx)) {
				continue;
			}

			gfxList.Add(gfx);
		}

		return gfxList;
	}

	private IEnumerable<string> GetFightEventGFXs(){
		FightingMapEffectConfig fightMapEffectConf = FightModule.Instance ().FightMapEffectConf;

		// The fixed set of map-effect fields. Empty ones are dropped later by
		// CreateGFXPrefabsTool.
		return new string[] { fightMapEffectConf.StartPoint, fightMapEffectConf.Jail, fightMapEffectConf.EnterOlympic,
			fightMapEffectConf.Olympic_held, fightMapEffectConf.OlympicBuff1, fightMapEffectConf.OllympicBuff2,
			fightMapEffectConf.EnterTransport, fightMapEffectConf.LeftTransport, fightMapEffectConf.Tax,
			fightMapEffectConf.DoubleTollTile, fightMapEffectConf.DoubleToll, fightMapEffectConf.HoldGroup,
			fightMapEffectConf.PayCash, fightMapEffectConf.MonoLineWin, fightMapEffectConf.MonoColorWin,
			fightMapEffectConf.MonoScenicWin, fightMapEffectConf.MonoLineLose, fightMapEffectConf.MonoColorLose,
			fightMapEffectConf.MonoScenicLose, fightMapEffectConf.BaseAreaBuild, fightMapEffectConf.LandmarkBuild,
			fightMapEffectConf.Destroy, fightMapEffectConf.ForceSell, fightMapEffectConf.HoldScenic,
			fightMapEffectConf.BuildScenicLv1, fightMapEffectConf.BuildScenicLv2, fightMapEffectConf.BuildScenicLv3,
			fightMapEffectConf.BonusSucceed, fightMapEffectConf.BonusFail };
	}

	private IEnumerable<string> GetHeroAndDiceGFXs() {
		List<string> gfxList = new List<string> ();

		FightSnapshootDTO snapshootDTO = FightModule.Instance().Snapshoot;

		for (int i = 0; i < snapshootDTO.PlayerList.Count; ++i) {
			PlayerDTO playerDTO = snapshootDTO.PlayerList[i];
			HeroDTO heroDTO = playerDTO.Hero;
			DiceDTO diceDTO = playerDTO.Dice;

			BaseHeroConfig heroConf = Config.Instance().GetBaseHeroConfig(heroDTO.ConfigId);
			gfxList.Add(heroConf.FollowGFX);

			BaseDiceConfig diceConf = Config.Instance().GetBaseDiceConfig(diceDTO.ConfigId);
			
			int diceEffectIndex = 0;
			int diceLevel = diceDTO.Level;
			
			// Stops at the first effect whose Level is above the dice level, so the chosen effect
			// is the one just before it. With levels [1,3,5]: dice level 4 breaks at 2 and picks
			// index 1; level 9 ends at 3 and picks index 2; level 0 breaks at 0, gives -1, and
			// adds nothing.
			for(; diceEffectIndex<diceConf.DiceEffectList.Count; diceEffectIndex++) {
				if(diceLevel < diceConf.DiceEffectList[diceEffectIndex].Level) {
					break;
				}
			}

			int index = diceEffectIndex - 1;
			
			if(index < 0) {
				continue;
			}
			gfxList.Add(diceConf.DiceEffectList[index].Follow);
			gfxList.Add(diceConf.DiceEffectList[index].Landing);
		}

		return gfxList;
	}

	/// <summary>
	/// Returns early for an empty name or for a name the pool's prefabs already hold under that
	/// bare name, so repeated names across the lists load once.
	/// </summary>
	private void CreateGFXPrefabsTool(SpawnPool gfxPool, string name) {
		if(String.IsNullOrEmpty(name)) {
			return ;
		}
		
		//检测对象是否预加载
		if(gfxPool.prefabs.ContainsKey(name)) {
			return ;
		}

		// Tries the base prefab and its "L" and "R" variants. Any variant that is missing is
		// skipped without a log.
		TryLoadGFXObj (gfxPool, GFXPath + name);
		TryLoadGFXObj (gfxPool, GFXPath + name + "L");
		TryLoadGFXObj (gfxPool, GFXPath + name + "R");
	}

	/// <summary>
	/// A missing resource simply returns. A found prefab gets its own PrefabPool with one instance
	/// made up front and no cap on later spawns.
	/// </summary>
	private void TryLoadGFXObj (SpawnPool gfxPool, string name) {
		Transform prefab = Resources.Load (name, typeof(Transform)) as Transform;
		if (prefab == null) {
			return;
		}
		
		PrefabPool prefabPool = new PrefabPool (prefab);
		prefabPool.preloadAmount = 1;
		prefabPool.limitInstances = false;
		prefabPool.limitAmount = 0;
		
		gfxPool.CreatePrefabPool (prefabPool);
	}

	/// <summary>
	/// Audio names are gathered in this order: common sounds, dice, background music, map events,
	/// items. Duplicates are filtered when the pool is built.
	/// </summary>
	private List<string> CollectPreloadAudios(){
		List<string> audioList = new List<string> ();

		audioList.AddRange (GetCommonFightEventAudios ());

		audioList.AddRange (GetDiceAudios ());

		audioList.AddRange (GetBGMusics ());

		audioList.AddRange (GetFightEventAudios ());

		audioList.AddRange (GetFightItemAudios ());

		return audioList;
	}

	private IEnumerable<string> GetCommonFightEventAudios() {
		FightingMapSound fightMapSound = FightModule.Instance ().FightMapSoundConf;

		return new string[] { fightMapSound.ClickFirstCard, fightMapSound.PickFirstCard, fightMapSound.CelebrationDouble,
			fightMapSound.BuildLand, fightMapSound.BuildLandMark, fightMapSound.SellLand,
			fightMapSound.TakeOver, fightMapSound.ResortBuild1, fightMapSound.ResortBuild2,
			fightMapSound.ResortBuild3, fightMapSound.Heartbeat, fightMapSound.WinBomb3Times,
			fightMapSound.BombExplode, fightMapSound.BombCut, fightMapSound.BombSound,
			fightMapSound.BombLose, fightMapSound.BombSuccess, fightMapSound.OlympicSound,
			fightMapSound.ArriveAirport, fightMapSound.FlyInPlane, fightMapSound.StepIntoDesert,
			fightMapSound.PayTax, fightMapSound.MonopolyWarning, fightMapSound.MonopolyTips, fightMapSound.MoneyFly,
			fightMapSound.MoneyFall, fightMapSound.DiceAbility , fightMapSound.GameLoseMusic ,fightMapSound.GameWinMusic , fightMapSound.Jump, 
			fightMapSound.GoBroke, fightMapSound.StartPoint,

			Config.Instance().GetConfigStringValue("SE0001"),
			Config.Instance().GetConfigStringValue("SE0002"),
			Config.Instance().GetConfigStringValue("SE0003"),
			Config.Instance().GetConfigStringValue("SE0004"),
			Config.Instance().GetConfigStringValue("SE0005"),
			Config.Instance().GetConfigStringValue("SE0006"),
			Config.Instance().GetConfigStringValue("SE0007"),
			Config.Instance().GetConfigStringValue("SE0008"),
			Config.Instance().GetConfigStringValue("SE0009"),
			Config.Instance().GetConfigStringValue("SE0010"),
			Config.Instance().GetConfigStringValue("SE0011"),
			Config.Instance().GetConfigStringValue("SE0012"),
			Config.Instance().GetConfigStringValue("SE0013"),

			Config.Instance().GetConfigStringValue("SE0014"),
			Config.Instance().GetConfigStringValue("SE0015"),
			Config.Instance().GetConfigStringValue("SE0016"),
			Config.Instance().GetConfigStringValue("SE0017"),
			Config.Instance().GetConfigStringValue("SE0018"),
			Config.Instance().GetConfigStringValue("SE0019"),
			Config.Instance().GetConfigStringValue("SE0020"),
			Config.Instance().GetConfigStringValue("SE0021"),
			Config.Instance().GetConfigStringValue("SE0022"),
			Config.Instance().GetConfigStringValue("SE0023"),		
			Config.Instance().GetConfigStringValue("SE0024"),
			Config.Instance().GetConfigStringValue("SE0025"),
			Config.Instance().GetConfigStringValue("SE0026"),
			Config.Instance().GetConfigStringValue("SE0027"),
			Config.Instance().GetConfigStringValue("SE0044")};
	}

	/// <summary>
	/// Adds the whole SoundList of each player's dice config. Players who share a dice add the same
	/// names again.
	/// </summary>
	private IEnumerable<string> GetDiceAudios() {
		FightSnapshootDTO snapshootDTO = FightModule.Instance().Snapshoot;
		List<string> soundList = new List<string> ();
		
		for(int i=0; i<snapshootDTO.PlayerList.Count; i++) {
			PlayerDTO playerDTO = snapshootDTO.PlayerList[i];
			BaseDiceConfig diceConf = Config.Instance().GetBaseDiceConfig(playerDTO.Dice.ConfigId);
			
			soundList.AddRange(diceConf.SoundList);
		}
		
		return soundList;
	}

	private IEnumerable<string> GetBGMusics(){
		FightingMapConfig fightMapConf = FightModule.Instance ().FightMapConf;

		// All three tracks are preloaded, including the one LoadDoneCallback does not pick at
		// start.
		return new string[] { fightMapConf.PreBackgroundMusic, fightMapConf.TransBackgroundMusic, fightMapConf.LastBackgroundMusic };
	}

	private IEnumerable<string> GetFightEventAudios() {
		List<string> soundList = new List<string> ();
		// Walks the same 21 event ids as GetFightChanceCardGFXs but reads EventSound instead of
		// Gfx.
		for(int i=1; i<=21; i++) {
			string eventId = FightModule.Instance().FightMapConf.Id+String.Format("{0:D3}", i);
			string sound  = Config.Instance().GetFightEventConfig(eventId).EventSound;
			
			if(String.IsNullOrEmpty(sound)) {
				continue;
			}
			
			soundList.Add(sound);
		}
		
		return soundList;
	}

	private IEnumerable<string> GetFightItemAudios() {
		List<string> soundList = new List<string> ();

		FightSnapshootDTO snapshootDTO = FightModule.Instance().Snapshoot;
		foreach(PlayerDTO player in snapshootDTO.PlayerList) {
			// break ends the whole loop, so once a player has a null ItemList, no later player's
			// items are added.
			if(player.ItemList == null) {
				break;
			}
			
			foreach(var item in player.ItemList) {
				// Each entry's Value gives the item's config id, which is used to look up its
				// sound.
				string configId = item.Value.ConfigId;
				soundList.Add(Config.Instance().GetBaseItemConfig(configId).ItemSound);
			}
		}

		return soundList;
	}

	/// <summary>
	/// Unlike effects, a missing sound resource is logged as an error, and there are no "L" or "R"
	/// variants.
	/// </summary>
	void CreateAudioSrcPrefabsTool(SpawnPool audioPool, string name) {
		//检测对象是否预加载
		if(audioPool.prefabs.ContainsKey(name)) {
			return ;
		}
		
		string path = SoundPath + name;
		UnityEngine.Object obj = Resources.Load(path, typeof(Transform));
		if (obj == null) {
			Debug.LogError("Name: " + name +" is NULL"); 
			return;
		}
		
		Transform prefab = (Transform)obj;
		if (prefab == null) {
			Debug.LogError("Name: " + name +" is NULL"); 
		}
		
		// Pool settings match TryLoadGFXObj: one preloaded instance and no instance limit.
		PrefabPool prefabPool = new PrefabPool ((Transform)obj);
		prefabPool.preloadAmount = 1;
		prefabPool.limitInstances = false;
		prefabPool.limitAmount = 0;
		
		audioPool.CreatePrefabPool (prefabPool);
	}

	#endregion

	#region Property

	/// <summary>
	/// Maps the fight map id to a scene name: ids 301, 401 and 501 use "StarFightScene", and ids
	/// 302, 402 and 502 use "FightScene". Any other id is logged and gives null.
	/// </summary>
	protected override string LoadSceneName {
		get {
			string Id = FightModule.Instance().FightMapConf.Id;
			switch(Id) {
			case "301":
			case "401":
			case "501":
				return "StarFightScene";
			case "302":
			case "402":
			case "502":
				return "FightScene";
			default:
				LogModule.LogException("Error Fight Map ID: " + Id, null);
				return null;
			}
		}
	}

	#endregion
}
