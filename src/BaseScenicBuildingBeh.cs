/*
 * Base for scenic building visuals. Build shows the host's sprite without animation and calls a
 * BuildEffect that subclasses fill in, while Upgrade adds a zoom-in. Destroy starts the zoom-out,
 * removes any holdGFXGO, plays the destroy effect and returns how long a caller should wait;
 * WaitForDestroy hides the sprite once the zoom-out stops.
 */
using System.Collections;
using UnityEngine;

using protocol;

public class BaseScenicBuildingBeh : AbsBuildingBeh
{
	protected GameObject holdGFXGO;

	public override void Build(PlayerEnum hostIndex)
	{
		sprite.SetSprite(GetSpriteIDByName(baseSpriteName, hostIndex));
		Show(true);
		BuildEffect();
	}

	public override void BuildEffect()
	{
	}

	public override float Destroy()
	{
		sprite.animation.Play(ScenicBuildingZoomOutAnim);
		StartCoroutine(WaitForDestroy());
		if (holdGFXGO != null)
		{
			Destroy(holdGFXGO);
			holdGFXGO = null;
		}
		DestroyEffect();
		// Clip length plus 0.3 seconds; ScenicBuildingManager waits this long before upgrading, so
		// a 0.5 second clip gives 0.8.
		return sprite.animation.GetClip(ScenicBuildingZoomOutAnim).length + 0.3f;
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

	public virtual void Upgrade(PlayerEnum hostIndex)
	{
		sprite.SetSprite(GetSpriteIDByName(baseSpriteName, hostIndex));
		Show(true);
		sprite.animation.Play(ScenicBuildingZoomInAnim);
		BuildEffect();
	}

	/// <summary>
	/// Polls every frame until the zoom-out stops, then resets the scale to one so the next show
	/// starts at normal size.
	/// </summary>
	private IEnumerator WaitForDestroy()
	{
		while (sprite.animation.IsPlaying(ScenicBuildingZoomOutAnim))
		{
			yield return null;
		}
		Show(false);
		sprite.transform.localScale = Vector3.one;
	}

	public override void SetTouchEnable(bool enable)
	{
		sprite.color = enable ? Color.white : Color.gray;
	}
}
