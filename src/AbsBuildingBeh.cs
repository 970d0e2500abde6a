/*
 * Base for the sprite of one building on a tile. Subclasses implement building, levelling,
 * destruction, force-sale and touch graying. This class hides the sprite and shadow in Awake and
 * caches the FightModule effect and sound configs. The sprite for each owner is chosen by putting
 * the owner's color prefix in front of a base name.
 */
using UnityEngine;

using protocol.game;
using protocol;
using config;

public abstract class AbsBuildingBeh : MonoBehaviour {
    public static readonly string BuildingFallAnim = "BuildingFallAnim";
    public static readonly string ScenicBuildingZoomInAnim = "ScenicBuildingZoomInAnim";
    public static readonly string ScenicBuildingZoomOutAnim = "ScenicBuildingZoomOutAnim";
	
	public static readonly string FlagDestroyAnim = "DestroyFlagAnim";
	public static readonly string HouseDestroyAnim = "DestroyHouseAnim";
	public static readonly string LandmarkDestroyAnim = "DestroyLandmarkAnim";

    public string baseSpriteName;
    public tk2dBaseSprite sprite;
    public tk2dSprite shadowSprite;
    public abstract void Build(PlayerEnum hostIndex);
    public abstract void BuildEffect();
    public abstract void UpdateLevel(PlayerEnum hostIndex);
    public abstract float Destroy();
    public abstract void DestroyEffect();
    public abstract void ForceSell();
    public abstract void ForceSellEffect ();
    public abstract void SetTouchEnable(bool enable);
	
	private FightModule fightModule;
	/// <summary>
	/// Fetched on first use and kept per instance, like the effect and sound configs below; a null
	/// result is fetched again on the next access.
	/// </summary>
	protected FightModule FightModuleInstance {
		get {
			if(fightModule == null) {
				fightModule = FightModule.Instance();
			}
			return fightModule;
		}
	}
	
	private config.FightingMapEffectConfig fightMapEffectConf;
	protected config.FightingMapEffectConfig FightMapEffectConf {
		get {
			if(fightMapEffectConf == null) {
				fightMapEffectConf = FightModuleInstance.FightMapEffectConf;
			}
			return fightMapEffectConf;
		}
	}
	
	private config.FightingMapSound fightMapSoundConf;
	protected config.FightingMapSound FightMapSoundConf {
		get {
			if(fightMapSoundConf == null) {
				fightMapSoundConf = FightModuleInstance.FightMapSoundConf;
			}
			return fightMapSoundConf;
		}
	}
    /// <summary>
    /// The default owner change only swaps to the new owner's colored version of baseSpriteName.
    /// </summary>
    public virtual void ExchangeHost(PlayerEnum hostIndex) {
        sprite.SetSprite(GetSpriteIDByName(baseSpriteName, hostIndex));
    }

    protected int GetSpriteIDByName(string name, PlayerEnum playerIndex) {
        string heroPre = FightModule.Instance().GetHeroNameColorPre(playerIndex);
        return sprite.Collection.GetSpriteIdByName(heroPre + name);
    }
	
	/// <summary>
	/// Every building starts hidden until a subclass calls Show(true); the shadow sprite is
	/// optional.
	/// </summary>
	private void Awake() {
		Show(false);
	}

	protected void Show(bool show) {
		sprite.gameObject.SetActive(show);
		if(shadowSprite != null) {
			shadowSprite.gameObject.SetActive(show);		
		}		
	}	
}
