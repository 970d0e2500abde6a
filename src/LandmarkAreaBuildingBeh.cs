/*
 * Level-five landmark: it swaps the base house animations, effect and sound for landmark-specific
 * ones on build and destroy.
 */
using System.Collections;
using UnityEngine;

using protocol;

public class LandmarkAreaBuildingBeh : BaseAreaBuildingBeh
{
	/// <summary>
	/// Public, so each instance can set its own build animation; it defaults to the shared fall
	/// animation.
	/// </summary>
	public string buildLandmarkAnimName = BuildingFallAnim;

	public override void Build(PlayerEnum hostIndex)
	{
		sprite.SetSprite(GetSpriteIDByName(baseSpriteName, hostIndex));
		// Resets any tint, such as the grey from SetTouchEnable, to opaque white.
		sprite.color = new Color(1, 1, 1, 1);
		Show(true);
		sprite.animation.Play(buildLandmarkAnimName);
		BuildEffect();
	}

	public override void BuildEffect()
	{
		FightModuleInstance.PlayGFX(FightMapEffectConf.LandmarkBuild, this.transform);
		FightModuleInstance.PlaySound(FightMapSoundConf.BuildLandMark);
	}

	public override float Destroy()
	{
		StartCoroutine(DestroyAnim());
		return 2.0f;
	}

	private IEnumerator DestroyAnim()
	{
		sprite.animation.Play(LandmarkDestroyAnim);
		yield return new WaitForSeconds(sprite.animation[LandmarkDestroyAnim].length);
		Show(false);
		DestroyEffect();
	}
}
