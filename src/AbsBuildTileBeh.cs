/*
 * Drives a buildable board tile. It forwards build, upgrade, downgrade, owner-change and destroy
 * calls to its building manager, and keeps the tile's toll buffs in a per-type dictionary. From
 * that state it draws the toll label, tint, debuff badge, flow light and buff animation. Every
 * change to buildings or buffs ends in UpdateTollText, and buff changes also run UpdateBuff, so
 * the visuals follow the dictionary. Buff clips only run while the manager reports a building, and
 * chained transitions rely on AnimationCompleted callbacks that replace one another. hostBeh holds
 * the owner and is cleared when the last building goes.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using protocol.game;
using protocol;
using config;

using Thrift.Collections;

public abstract class AbsBuildTileBeh : AbsTileBeh, System.IComparable<AbsBuildTileBeh>
{
	/// <summary>
	/// Tints for the timed tips; ResumeNormalColor sets the tile back to white, not to whatever
	/// color it had before.
	/// </summary>
	public static readonly Color WarningColor = new Color(1f, 94.0f/255, 104.0f/255);
	public static readonly Color ChanceColor = new Color(83.0f/255, 1f, 69.0f/255);
	
	//Disaster:
	public static readonly Color PowerCutColor = new Color(137.0f/255, 137.0f/255, 137.0f/255);
	public static readonly Color HazeColor = new Color(158.0f/255, 142.0f/255, 57.0f/255);
	public static readonly Color PoisonColor = new Color(174.0f/255, 104.0f/255, 225.0f/255);
	
	/// <summary>
	/// Maps disaster event types to the PowerCut, Haze and Poison tints; GetDisasterColor fills it
	/// on first use and all tiles share it.
	/// </summary>
	private static Dictionary<config.EventTypeEnum, Color> eventColorDict = null;
	
	/// <summary>
	/// Hides AbsTileBeh.TipsDuration (3), so tips started from this class, including ShowWinTips,
	/// last 4 seconds.
	/// </summary>
	public const float TipsDuration = 4;
	
    public tk2dTextMesh tollText;
    public FlowLightBeh flowLight;
	
    public tk2dSprite selectSprite;
    public tk2dSprite winSprite;
    public tk2dSpriteAnimator tileBuffSpriteAnimator;
	/// <summary>
	/// Clip base names: the played clip is "L_" or "R_" plus one of these, plus ReverseAnimSuffix
	/// for the undo clip, e.g. "R_OlympicAnim_Reverse".
	/// </summary>
	public const string OlympicAnim = "OlympicAnim";
	public const string CelebrationAnim = "CelebrationAnim";
	public const string CeleAndOlymAnim = "CeleAndOlymAnim";
	public const string ReverseAnimSuffix = "_Reverse";
	/// <summary>
	/// Fixed frames that OnLoadDone shows on an already-built tile, chosen by side and by which
	/// buffs are present.
	/// </summary>
	public const string LeftOlympicFrame = "Olympic003";
	public const string RightOlympicFrame = "OlympicTurn003";
	public const string LeftCelebrationFrame = "Celebration003";
	public const string RightCelebrationFrame = "CelebrationTurn003";
	public const string LeftOlymAndCeleFrame = "OLyAndCele001";
	public const string RightOlymAndCeleFrame = "OLyAndCeleTurn003";
	
    public AbsBuildingManager buildingManager;
    public FightTileAssetBeh tileAsset;
    public DebuffBeh debuff;

    protected HeroBeh hostBeh;
    /// <summary>
    /// Active toll buffs, at most one per type; Dictionary.Add throws on a type already present, so
    /// a buff must be removed before the same type is added again.
    /// </summary>
    private Dictionary<TileTollBuffType, TileTollBuff> curBuffDict = new Dictionary<TileTollBuffType, TileTollBuff>();

    protected AbsBuildTileBeh () {}

    /// <summary>
    /// Each call starts its own reset coroutine and none is stopped, so an earlier call's timer can
    /// turn the tile white before a later call's 4 seconds end.
    /// </summary>
    public void ShowChanceTips() {
		tileSprite.color = ChanceColor;
		StartCoroutine(ResumeNormalColor(tileSprite));
    }

    public void ShowWarningTips() {
		tileSprite.color = WarningColor;
		StartCoroutine(ResumeNormalColor(tileSprite));
    }
	
	private IEnumerator ResumeNormalColor(tk2dSprite sprite) {
		yield return new WaitForSeconds(TipsDuration);
		sprite.color = UnityEngine.Color.white;		
	}
	
    public void ShowWinTips() {
		winSprite.gameObject.SetActive(true);
		StartCoroutine(CloseTips(winSprite.gameObject, TipsDuration));
    }
	
	/// <summary>
	/// A tile that is built at load gets a static buff frame instead of the forward clip, so the
	/// animator shows without replaying the transition.
	/// </summary>
	public void OnLoadDone() {
		if(buildingManager.HasBuilt()) {
			string name = GetBuffSpriteName();
			if(name != null) {
				tileBuffSpriteAnimator.gameObject.SetActive(true);
				tk2dSpriteCollectionData collectionData = tileBuffSpriteAnimator.Sprite.Collection;
				tileBuffSpriteAnimator.Sprite.SetSprite(collectionData.GetSpriteIdByName(name));
			}
		}
	}
	
	/// <summary>
	/// Same precedence as GetTileBuffAnim: both buffs beat Olympic alone, which beats Celebration
	/// alone; null means no buff frame.
	/// </summary>
	private string GetBuffSpriteName() {
		if(curBuffDict.ContainsKey(TileTollBuffType.Olympic) && curBuffDict.ContainsKey(TileTollBuffType.RandomCelebration)) {
			if(IsLeft()) {
				return LeftOlymAndCeleFrame;
			} else {
				return RightOlymAndCeleFrame;
			}
		} else if(curBuffDict.ContainsKey(TileTollBuffType.Olympic)) {
			if(IsLeft()) {
				return LeftOlympicFrame;
			} else {
				return RightOlympicFrame;
			}
		} else if(curBuffDict.ContainsKey(TileTollBuffType.RandomCelebration)) {
			if(IsLeft()) {
				return LeftCelebrationFrame;
			} else {
				return RightCelebrationFrame;
			}
		}
		return null;	
	}

	/// <summary>
	/// Rings are groups of 8 tiles, so index 27 is ring 3. On rings 0 and 3 heroes sort 10 above
	/// the building, on rings 1 and 2 they sort 10 below, and the destination tip sits 5 below the
	/// hero in both cases.
	/// </summary>
	public override int GetHeroSortInLayer() {
		int ring = tileIndex / 8;
		LogModule.LogAssert(ring >= 0 && ring <= 3, "Error Tile Index: " + tileIndex);
		if(ring == 0 || ring == 3) {
			return buildingManager.GetBuildingSortInLayer() + 10;
		} else {
			return buildingManager.GetBuildingSortInLayer() - 10;
		}
		
    }
	
	public override int GetDestinationTipSortOrder() {
		return GetHeroSortInLayer() - 5;
	}
	
	public override int GetBlackHoleSortInLayer() {
		return buildingManager.GetBuildingSortInLayer() - 5;	
	}
	
	/// <summary>
	/// Besides the base graying, also grays the buff animator sprite and lets the manager gray its
	/// buildings.
	/// </summary>
	public override void SetTouchEnable(bool enable) {
		base.SetTouchEnable(enable);
		tileBuffSpriteAnimator.Sprite.color = enable ? UnityEngine.Color.white : UnityEngine.Color.gray;
		buildingManager.SetTouchEnable(enable);
    }

    public void ShowTileAsset() {
        // The shown value is 60% of fixed assets, truncated: 1001 shows 600.
        tileAsset.Show((int)(GetFixedAssets() * 0.6f));
    }

    public void CloseTileAsset() {
        tileAsset.gameObject.SetActive(false);
    }

    public override void OnInputState() {
        // Only an owned tile shows the selection marker, tinted with the owner's color.
        if (hostBeh == null) { return; }

        selectSprite.gameObject.SetActive(true);
        selectSprite.color = FightModule.Instance().GetHeroColorFloat(hostBeh.PlayerIndex);
    }

    public override void OnInputStateDone() {
        selectSprite.color = UnityEngine.Color.white;
        selectSprite.gameObject.SetActive(false);
    }

    /// <summary>
    /// The manager must build before UpdateTollText reads its toll. AddBuff plays no clip for buffs
    /// added while the tile was empty, so ReBuildTileBuff starts that clip now.
    /// </summary>
    public void Build(HeroBeh host, THashSet<BuildLevel> buildLevelSet) {
        this.hostBeh = host;
        buildingManager.Build(hostBeh.PlayerIndex, buildLevelSet);
        UpdateTollText();
        BuildEffect();
		
		ReBuildTileBuff();
    }
	
	private void ReBuildTileBuff() {
		// Skipped when the animator is already visible, for example after OnLoadDone, so the
		// forward clip is not replayed.
		if(!tileBuffSpriteAnimator.gameObject.activeSelf) {
			string animName = GetTileBuffAnim(curBuffDict.Keys.ToList());
			if(animName != null) {
				animName = GetBuffAnimPrefix() + animName;
				tileBuffSpriteAnimator.gameObject.SetActive(true);
				tileBuffSpriteAnimator.Play(animName);
				// Clears any hide callback left by a reverse clip, so the new clip stays visible.
				tileBuffSpriteAnimator.AnimationCompleted = null;
			}
		}
	}

    public virtual void BuildEffect() {
	}

    /// <summary>
    /// Reuses the current owner, so hostBeh must already be set by an earlier Build, UpdateLevel or
    /// ExchangeHost.
    /// </summary>
    public void Build(THashSet<BuildLevel> buildLevelSet) {
		Build(hostBeh, buildLevelSet);
    }

    public virtual void UpdateLevel(HeroBeh host, THashSet<BuildLevel> buildLevelSet) {
        this.hostBeh = host;
        buildingManager.UpdateLevel(host.PlayerIndex, buildLevelSet);
        UpdateTollText();
    }

    public void ExchangeHost(HeroBeh host) {
        this.hostBeh = host;
        buildingManager.ExchangeHost(hostBeh.PlayerIndex);
        UpdateTollText();
    }

    /// <summary>
    /// Needs an owner, because hostBeh is dereferenced. When nothing is left, the tile leaves the
    /// owner's list, the owner is cleared, and the buff clip plays in reverse and then hides the
    /// animator. The buffs stay in curBuffDict.
    /// </summary>
    public void Downgrade(THashSet<BuildLevel> leftBuildLevelSet) {
        buildingManager.Downgrade(hostBeh.PlayerIndex, leftBuildLevelSet);
        UpdateTollText();
        if (!buildingManager.HasBuilt()) {
            hostBeh.RemoveTile(this.tileIndex);
            hostBeh = null;
			
			string animName = GetTileBuffAnim(curBuffDict.Keys.ToList());
			if(animName != null) {
                animName = GetBuffAnimPrefix() + animName + ReverseAnimSuffix;
				tileBuffSpriteAnimator.Play(animName);
				tileBuffSpriteAnimator.AnimationCompleted = delegate(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2) {
					tileBuffSpriteAnimator.gameObject.SetActive(false);
				};
			}
        }
    }
	
	/// <summary>
	/// Clears the owner and buildings but keeps curBuffDict, so the buffs still set the tint and
	/// flow light in the UpdateBuff call; the reverse clip hides the animator once it ends.
	/// </summary>
	public void Destroy() {
		string animName = GetTileBuffAnim(curBuffDict.Keys.ToList());
		if(animName != null) {
            animName = GetBuffAnimPrefix() + animName + ReverseAnimSuffix;
			tileBuffSpriteAnimator.Play(animName);
			tileBuffSpriteAnimator.AnimationCompleted = delegate(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2) {
				tileBuffSpriteAnimator.gameObject.SetActive(false);
			};
		}
		
		hostBeh = null;
		buildingManager.Destroy();
		DestroyEffect();
		UpdateBuff();
		UpdateTollText();
	}

	public virtual void DestroyEffect() {
		
	}
	
	public void ForceSell() {
		Destroy();
		DestroyEffect();
		ForceSellEffect();
	}
	
	public void ForceSellEffect() {
		FightModule.Instance().PlayGFX(FightModule.Instance().FightMapEffectConf.ForceSell, transform);	
	}

    public THashSet<BuildLevel> GetBuildableLevelSet(int ring) {
        return buildingManager.GetBuildableLevelSet(ring);
    }

    public List<BuildInfo> GetBuildInfoList(int ring) {
        return buildingManager.GetBuildInfoList(ring);
    }

    public int GetFixedAssets() {
        return buildingManager.GetFixedAssets();
    }

    /// <summary>
    /// Each buff multiplies the building toll, truncating after every step: 1500 with Times 1.5 and
    /// then 2 gives 2250, then 4500. A Disaster buff is included with its own Times.
    /// </summary>
    public int GetToll() {
        int toll = buildingManager.GetToll();
        foreach (KeyValuePair<TileTollBuffType, TileTollBuff> pair in curBuffDict) {
            toll = (int)(toll * pair.Value.Times);
        }

        return toll;
    }

    /// <summary>
    /// True if any entry for the ring is in Building state and costs strictly less than cash; a
    /// price equal to cash does not qualify.
    /// </summary>
    public bool CouldBuild(int ring, int cash) {
        List<BuildInfo> buildInfoList = GetBuildInfoList(ring);
        for (int i = 0; i < buildInfoList.Count; i++) {
            BuildInfo info = buildInfoList[i];
            if (info.buildState == BuildState.Building && info.buildPrice < cash) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// diffBuffList is what remains after removal. If Olympic or Celebration remains and one of
    /// them is removed, the full clip reverses and then the remaining clip plays; removing Olympic
    /// from both gives CeleAndOlymAnim_Reverse, then CelebrationAnim. If neither remains, the
    /// removed clip reverses and the animator hides. The dictionary changes at once, before any
    /// clip ends.
    /// </summary>
    public void RemoveBuffList(List<TileTollBuffType> removeBuffTypeList) {
		if(buildingManager.HasBuilt()) {
			List<TileTollBuffType> diffBuffList = curBuffDict.Keys.Except(removeBuffTypeList).ToList();
			if(ContainsOlympicOrCelebration(diffBuffList)) {
				if(ContainsOlympicOrCelebration(removeBuffTypeList)) {
					string animName = GetBuffAnimPrefix() +
						GetTileBuffAnim(curBuffDict.Keys.ToList()) + ReverseAnimSuffix;
					
					tileBuffSpriteAnimator.Play(animName);
					tileBuffSpriteAnimator.AnimationCompleted = delegate(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2) {
						string animName2 = GetBuffAnimPrefix() + GetTileBuffAnim(diffBuffList);

						tileBuffSpriteAnimator.Play(animName2);
						tileBuffSpriteAnimator.AnimationCompleted = null;
					};
				}
			} else {
				string animName = GetTileBuffAnim(removeBuffTypeList);
				if(animName != null) {
        			animName = GetBuffAnimPrefix() + animName + ReverseAnimSuffix;
					tileBuffSpriteAnimator.Play(animName);
					tileBuffSpriteAnimator.AnimationCompleted = delegate(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2) {
					    tileBuffSpriteAnimator.gameObject.SetActive(false);
						tileBuffSpriteAnimator.AnimationCompleted = null;
					};
				}
			}
		}
				
        foreach (TileTollBuffType buffType in removeBuffTypeList) {
            RemoveBuff(buffType);
        }	
    }
	
	/// <summary>
	/// A null list counts as holding neither buff.
	/// </summary>
	private bool ContainsOlympicOrCelebration(List<TileTollBuffType> buffList) {
		if(buffList == null) {
			return false;
		}
		return buffList.Contains(TileTollBuffType.Olympic) || buffList.Contains(TileTollBuffType.RandomCelebration);
	}
					
	private string GetBuffAnimPrefix() {
		if(IsLeft()) {
			return "L_";
		} else {
			return "R_";
		}
	}

	/// <summary>
	/// Both buffs give the combined clip, then Olympic, then Celebration; Group and Disaster have
	/// no clip and give null.
	/// </summary>
	private string GetTileBuffAnim(List<TileTollBuffType> buffTypeList) {
		if(buffTypeList.Contains(TileTollBuffType.Olympic) &&
			buffTypeList.Contains(TileTollBuffType.RandomCelebration)) {
			return CeleAndOlymAnim;
		} else if(buffTypeList.Contains(TileTollBuffType.Olympic)) {
			return OlympicAnim;
		} else if(buffTypeList.Contains(TileTollBuffType.RandomCelebration)) {
			return CelebrationAnim;
		}
		return null;
	}

    public void AddBuff(TileTollBuff buff) {
        LogModule.LogAssert(buff != null, "Add Tile Buff is null!");
		// True on rings 0 and 2, the opposite parity to IsLeft, which is true on rings 1 and 3.
		bool isLeft = ((tileIndex / 8) % 2) == 0;
        switch (buff.BuffType) {
            case TileTollBuffType.RandomCelebration:
				FightModule.Instance().PlayGFXTileWithDirection(FightModule.Instance().FightMapEffectConf.DoubleToll, transform, isLeft);
				FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.CelebrationDouble);
                break;
            case TileTollBuffType.Olympic:
				FightModule.Instance().PlayGFXTileWithDirection(FightModule.Instance().FightMapEffectConf.Olympic_held, transform, isLeft);
				FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.CelebrationDouble);
                break;
            case TileTollBuffType.Group:
				FightModule.Instance().PlayGFXTileWithDirection(FightModule.Instance().FightMapEffectConf.HoldGroup, transform, isLeft);
				
				FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.DistrictMonopoly);
                break;
            default:
                break;
        }
		// Only Olympic and Celebration drive the clip. If a clip is already showing, it reverses
		// first and its callback plays the clip for the new buffs plus the current ones; adding
		// Celebration to Olympic gives OlympicAnim_Reverse, then CeleAndOlymAnim. Otherwise the
		// new clip starts directly. curBuffTypeList is captured before the dictionary changes.
		if(buildingManager.HasBuilt()) {
			List<TileTollBuffType> curBuffTypeList = curBuffDict.Keys.ToList();
			List<TileTollBuffType> newBuffTypeList = new List<TileTollBuffType>();
			newBuffTypeList.Add(buff.BuffType);
			if(ContainsOlympicOrCelebration(newBuffTypeList)) {
				string animName = GetTileBuffAnim(curBuffTypeList);
				if(animName != null) {
                    animName = GetBuffAnimPrefix() + animName + ReverseAnimSuffix;
					tileBuffSpriteAnimator.Play(animName);
					tileBuffSpriteAnimator.AnimationCompleted = delegate(tk2dSpriteAnimator arg1, tk2dSpriteAnimationClip arg2) {
						newBuffTypeList.AddRange(curBuffTypeList);
						string animName2 = GetBuffAnimPrefix() + GetTileBuffAnim(newBuffTypeList);
						
						tileBuffSpriteAnimator.Play(animName2);
						tileBuffSpriteAnimator.AnimationCompleted = null;
					};
				} else {
					tileBuffSpriteAnimator.gameObject.SetActive(true);
					string animName2 = GetBuffAnimPrefix() + GetTileBuffAnim(newBuffTypeList);
						
					tileBuffSpriteAnimator.Play(animName2);
					tileBuffSpriteAnimator.AnimationCompleted = null;
				}
			}
		}

        // Throws if this buff type is already on the tile.
        curBuffDict.Add(buff.BuffType, buff);
        UpdateBuff();
        UpdateTollText();
    }

    public void RemoveBuff(TileTollBuffType buffType) {
        LogModule.LogAssert(true, "Remove Tile Buff is null!");
        // Dictionary.Remove on an absent type returns false and leaves the dictionary unchanged.
        LogModule.LogAssert(curBuffDict.ContainsKey(buffType), "Remove Buff NOT exist??? " + buffType);
        curBuffDict.Remove(buffType);

        UpdateBuff();
        UpdateTollText();
    }

    /// <summary>
    /// Adds buffs with no effects, sounds or clips; a type already present throws.
    /// </summary>
    public void UpdateBuffList(List<TileTollBuff> buffList) {
        LogModule.LogAssert(buffList != null, "Error Buff List is NULL");
        foreach (TileTollBuff buff in buffList) {
            curBuffDict.Add(buff.BuffType, buff);
        }

        UpdateBuff();
        UpdateTollText();
    }
	
	/// <summary>
	/// Disaster sets the tint and debuff badge even alongside other buffs; the flow light gets
	/// every buff type.
	/// </summary>
	public void UpdateBuff() {
		if(curBuffDict.Count == 0) {
			debuff.Close();
			tileSprite.color = UnityEngine.Color.white;
		} else if(curBuffDict.ContainsKey(TileTollBuffType.Disaster)) {
			TileTollBuff disasterBuff = curBuffDict[TileTollBuffType.Disaster];
			debuff.Show(disasterBuff.EventId, disasterBuff.LeftRound);
			tileSprite.color = GetDisasterColor(disasterBuff.EventId);
		} else {
			debuff.Close();
			tileSprite.color = UnityEngine.Color.white;
		}
		
        flowLight.ShowBuff(curBuffDict.Keys.ToList());
	}
		
    /// <summary>
    /// Counts a disaster down one round on the shared buff object and redraws the badge; the entry
    /// stays in the dictionary here whatever LeftRound reaches.
    /// </summary>
    public void UpdateDebuff() {
        TileTollBuff disasterBuff = null;
        bool exist = curBuffDict.TryGetValue(TileTollBuffType.Disaster, out disasterBuff);
        if (!exist) { return; }

        disasterBuff.LeftRound--;
        UpdateBuff();
    }

    /// <summary>
    /// With a multiplier buff, the label shows the product of the non-disaster Times, each cast to
    /// int: Olympic 2 and Group 2 give "X4", and a Times of 1.5 counts as 1. Otherwise it shows the
    /// buffed toll and hides at zero.
    /// </summary>
    public void UpdateTollText() {
        if (curBuffDict.ContainsKey(TileTollBuffType.Olympic) ||
		   curBuffDict.ContainsKey(TileTollBuffType.Group) ||
		   curBuffDict.ContainsKey(TileTollBuffType.RandomCelebration)) {
			int times = 1;
			List<TileTollBuffType> buffList = new List<TileTollBuffType>(curBuffDict.Keys);
			for (int i = 0; i < buffList.Count; i++) {
				TileTollBuffType type = buffList[i];
				if(type == TileTollBuffType.Disaster) {
					continue;
				}
				times *= (int)curBuffDict[type].Times;
			}
            tollText.text = "X" + times;
            tollText.gameObject.SetActive(true);
		} else {
            int toll = GetToll();
            if (toll != 0) {
                tollText.gameObject.SetActive(true);
                tollText.text = GetTollString(toll);
            } else {
				tollText.gameObject.SetActive(false);
			}
		}
    }

    /// <summary>
    /// Rounds up to units of 10000 before adding the translated unit text: 25000 gives 3 and 20000
    /// gives 2; zero gives null.
    /// </summary>
    public static string GetTollString(int toll) {
        if (toll == 0) { return null; }

        int tmp = (toll % 10000 > 0) ? 1 : 0;
        int expectedToll = toll / 10000 + tmp;
        return expectedToll + config.Config.GetTranslateDescription("TL200001");
    }

    public PlayerEnum GetHostIndex() {
        if (hostBeh == null) {
            return PlayerEnum.None;
        } else {
            return hostBeh.PlayerIndex;
        }
    }
	
	/// <summary>
	/// The static map is filled once. An event type outside it fails the assert and returns the
	/// default Color left by TryGetValue.
	/// </summary>
	private static Color GetDisasterColor(string eventID) {
        if(eventColorDict == null) {
			eventColorDict = new Dictionary<EventTypeEnum, Color>();
			eventColorDict[EventTypeEnum.MagneticStormTile] = PowerCutColor;
			eventColorDict[EventTypeEnum.StormTile] = HazeColor;
			eventColorDict[EventTypeEnum.PosionTiles] = PoisonColor;
        }
		
		FightingEventConfing config = Config.Instance().GetFightEventConfig(eventID);
		Color result;
		
		LogModule.LogAssert(eventColorDict.TryGetValue(config.EventEnumtype, out result), "Error Disaster Event ID: " + eventID);
		return result;
	}

    #region IComparable Interface

    /// <summary>
    /// Sorts tiles by fixed assets, ascending, using plain subtraction.
    /// </summary>
    public int CompareTo(AbsBuildTileBeh buildTile) {
        return (GetFixedAssets() - buildTile.GetFixedAssets());
    }
	
    public bool ContainsBuff(TileTollBuffType buffType) {	
        return curBuffDict.ContainsKey(buffType);
    }


    #endregion
}
