/*
 * Base for every board tile. It holds the tile's index, config and sprites, shows timed recommend
 * and selection markers, plays chance and card effects at the tile, and forwards clicks to the
 * tile state machine. The index fixes the side: tiles come in rings of 8, and rings 1 and 3 count
 * as left. Default sort orders are offsets from the tile sprite, and subclasses may override them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using protocol.game;
using protocol;
using config;

using Thrift.Collections;

public abstract class AbsTileBeh : MonoBehaviour
{
	/// <summary>
	/// Recommend tips close after 3 seconds and the selected marker after 2.
	/// </summary>
	public const float TipsDuration = 3;
	public const float SelectedDuration = 2;
	public static readonly string DownBackAnim = "DownBackAnim";
	public static readonly string UpAnim = "UpAnim";
	public static readonly string UpBackAnim = "UpBackAnim";
	public static readonly string Base = "Base";
	public static readonly string RolePoint = "RolePoint";

	//public
	public tk2dSprite tileSprite;
	public Animation baseAnimComp;
	public Transform rolePointTrans;
	public tk2dSprite oddEvenSprite;
	public tk2dSprite recommendSprite;


	public int tileIndex;

	public string configID {
		get;
		set;
	}
	
	public config.FightingPointConfig fightingPointConfig {
		get;
		set;
	}
	
	public TileStateMachineBeh tileStateMachine;
	
	protected tk2dSprite[] childSpriteArr;
	protected tk2dTextMesh[] childTextArr;
	
	/// <summary>
	/// Saved by Selected and restored by UnSelected, so the two calls must come in pairs.
	/// </summary>
	private Color originalColor = UnityEngine.Color.white;
	
	protected AbsTileBeh () { }
	
	/// <summary>
	/// Heroes draw 100 above the tile sprite, destination tips 10 above, and black holes level with
	/// it.
	/// </summary>
	public virtual int GetHeroSortInLayer() {
		return tileSprite.SortingOrder + 100;
	}

    public virtual int GetBlackHoleSortInLayer() {
        return tileSprite.SortingOrder;
    }

    public virtual void ShowDescription() {
        GetUIFightScene().commonTilePanelBeh.Show(this);
    }

    public void ShowOddEvenTips() {
        this.oddEvenSprite.gameObject.SetActive(true);
    }

    public void ShowSelected() {
		this.recommendSprite.gameObject.SetActive(true);
		StartCoroutine(AutoDisappearSelectedTile());
	}

    private IEnumerator AutoDisappearSelectedTile() {
		yield return new WaitForSeconds(SelectedDuration);
        this.recommendSprite.gameObject.SetActive(false);
	}

    /// <summary>
    /// tileIndex 8 to 15 is ring 1 and counts as left; 0 to 7 is ring 0 and counts as right.
    /// </summary>
    public bool IsLeft() {
        int ring = tileIndex / 8;
        return (ring == 1 || ring == 3);
    }

    public void CloseOddEvenTips() {
        this.oddEvenSprite.gameObject.SetActive(false);
    }


    public void ShowRecommendTips() {
        this.recommendSprite.gameObject.SetActive(true);
        StartCoroutine(CloseTips(recommendSprite.gameObject, TipsDuration));
    }
	
	protected IEnumerator CloseTips(GameObject tipsGO, float duration) {
		yield return new WaitForSeconds(duration);
		tipsGO.SetActive(false);
    }
	
	public virtual void OnStepIn() {
	}
	
	public virtual void OnStepOut() {
	}
	
	public virtual void OnPassBy() {
	}
	
	public virtual void OnAirBorn() {
	}
    
	public virtual void SetTouchEnable(bool enable) {
		// Only sprites under the child named Base are tinted; Transform.Find returns null when
		// that child is missing, and the call then throws.
		tk2dSprite[] spriteArr = this.transform.Find(Base).GetComponentsInChildren<tk2dSprite>();
		foreach (tk2dSprite sprite in spriteArr) {
			sprite.color = enable ? UnityEngine.Color.white : UnityEngine.Color.gray;
		}
    }
	
	public virtual void OnInputState() {
	}
	
	public virtual void OnInputStateDone() {
	}
	
	public virtual int GetDestinationTipSortOrder() {
		return tileSprite.SortingOrder + 10;
	}
	
	public void LoadTileConfig(string tileID) {
		fightingPointConfig = Config.Instance().GetFightPointConfig(tileID);
	}
	
	public void OnClick() {
		tileStateMachine.OnClick();
	}
	
	public void Selected() {
		this.originalColor = this.tileSprite.color;
		this.tileSprite.color = UnityEngine.Color.magenta;
	}

	public void UnSelected() {
		this.tileSprite.color = this.originalColor;
		this.originalColor = UnityEngine.Color.white;
	}
		
	public void StepOn() {
		this.baseAnimComp.Play(DownBackAnim);
	}
	
	protected UIFightSceneBeh GetUIFightScene() {
		UIFightSceneBeh uiFightScene = UIFightSceneBeh.Instance();
		LogModule.LogAssert(uiFightScene != null, "Current UIScene is NOT UIFightScene!");
		return uiFightScene;
	}
	
	/// <summary>
	/// Prefers a side variant: Gfx "X" on a left tile plays "XL" if a GFX/XL resource loads, and
	/// otherwise plays "X".
	/// </summary>
	public void OnChanceGFX(string chanceID) {
		FightingEventConfing chanceConfig = Config.Instance().GetFightEventConfig(chanceID);
		if(!string.IsNullOrEmpty(chanceConfig.Gfx)) {
            string gfxPrefix = chanceConfig.Gfx + (IsLeft() ? "L" : "R");
            if (Resources.Load("GFX/" + gfxPrefix)) {
                FightModule.Instance().PlayGFX(gfxPrefix, transform);
            } else {
                FightModule.Instance().PlayGFX(chanceConfig.Gfx, transform);
            }
		}
	}
	
	public void OnCardGFX(string cardID) {
		FightingCardConfig cardConfig = Config.Instance().GetFightingCardConfig(cardID);
		if(!string.IsNullOrEmpty(cardConfig.Gfx)) {
			FightModule.Instance().PlayGFX(cardConfig.Gfx, transform);
		}
	}
	
	protected virtual void Awake() {
		// Passing true includes inactive children, so hidden markers are cached too.
		childSpriteArr = gameObject.GetComponentsInChildren<tk2dSprite>(true);
		childTextArr = gameObject.GetComponentsInChildren<tk2dTextMesh>(true);
	}
	
	public virtual tk2dSprite[] ChildSpriteArr {
		get {
			return childSpriteArr;
		}
	}

	public virtual tk2dTextMesh[] ChildTextArr {
		get {
			return childTextArr;
		}
	}
}
