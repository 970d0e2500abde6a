/*
 * Displays one area building level. Build sets the host's sprite variant, shows it, plays the fall
 * animation and then the effect with its sound. UpdateLevel only sets the sprite and shows it.
 * Destroy runs DestroyAnim as a coroutine, and SetTouchEnable greys the sprite when touch is
 * disabled.
 */
using System.Collections;
using UnityEngine;

using protocol;

public class BaseAreaBuildingBeh : AbsBuildingBeh
{
	private GameObject buildGFXGO;
	private GameObject destroyGFXGO;

	public override void Build(PlayerEnum hostIndex)
	{
		sprite.SetSprite(GetSpriteIDByName(baseSpriteName, hostIndex));
		Show(true);
		sprite.animation.Play(BuildingFallAnim);
		BuildEffect();
	}

	public override void BuildEffect()
	{
		FightModuleInstance.PlayGFX(FightMapEffectConf.BaseAreaBuild, this.transform);
		FightModuleInstance.PlaySound(FightMapSoundConf.BuildLand);
	}

	/// <summary>
	/// Returns a fixed 2.0 at once, whatever the clip length; the hiding happens later in
	/// DestroyAnim.
	/// </summary>
	public override float Destroy()
	{
		StartCoroutine(DestroyAnim());
		return 2.0f;
	}

	public override void DestroyEffect()
	{
		FightModuleInstance.PlayGFX(FightMapEffectConf.Destroy, this.transform);
	}

	public override void ForceSell()
	{
		Show(false);
		ForceSellEffect();
	}

	public override void ForceSellEffect()
	{
		FightModuleInstance.PlayGFX(FightMapEffectConf.ForceSell, this.transform);
	}

	public override void UpdateLevel(PlayerEnum hostIndex)
	{
		sprite.SetSprite(GetSpriteIDByName(baseSpriteName, hostIndex));
		Show(true);
	}

	public override void SetTouchEnable(bool enable)
	{
		sprite.color = enable ? Color.white : Color.gray;
	}

	/// <summary>
	/// The effect fires 0.2 seconds before the clip ends and the sprite hides at its end; a 1.0
	/// second clip gives the effect at 0.8 and hiding at 1.0.
	/// </summary>
	private IEnumerator DestroyAnim()
	{
		sprite.animation.Play(HouseDestroyAnim);
		yield return new WaitForSeconds(sprite.animation[HouseDestroyAnim].length - 0.2f);
		DestroyEffect();
		yield return new WaitForSeconds(0.2f);
		Show(false);
	}
}
