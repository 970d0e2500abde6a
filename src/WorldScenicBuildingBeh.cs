/*
 * Scenic visual with an owner flag whose animation is the host's colour prefix plus flagAnimName.
 * Unlike the base, its sprite ignores the host, Build plays the fall animation, and Upgrade just
 * calls Build. Destroy hides the flag object before the base zoom-out, and ExchangeHost only
 * replays the flag animation.
 */
using UnityEngine;

using protocol;

public class WorldScenicBuildingBeh : BaseScenicBuildingBeh
{
	public string flagAnimName;
	public tk2dSpriteAnimator flagSpriteAnimator;

	public override void Build(PlayerEnum hostIndex)
	{
		sprite.SetSprite(sprite.Collection.GetSpriteIdByName(baseSpriteName));
		Show(true);
		sprite.animation.Play(BuildingFallAnim);
		// Turns the flag object back on, since Destroy turns it off.
		flagSpriteAnimator.Sprite.gameObject.SetActive(true);
		flagSpriteAnimator.Play(FightModule.Instance().GetHeroNameColorPre(hostIndex) + flagAnimName);
		BuildEffect();
	}

	public override void BuildEffect()
	{
		FightModuleInstance.PlayGFX(FightMapEffectConf.BuildScenicLv1, this.transform);	
		FightModuleInstance.PlaySound(FightMapSoundConf.ResortBuild1);
	}

	/// <summary>
	/// Unlike Build, this does not reactivate the flag object.
	/// </summary>
	public override void UpdateLevel(PlayerEnum hostIndex)
	{
		sprite.SetSprite(sprite.Collection.GetSpriteIdByName(baseSpriteName));
		Show(true);
		flagSpriteAnimator.Play(FightModule.Instance().GetHeroNameColorPre(hostIndex) + flagAnimName);
	}

	public override void Upgrade(PlayerEnum hostIndex)
	{
		Build(hostIndex);
	}

	public override float Destroy()
	{
		flagSpriteAnimator.Sprite.gameObject.SetActive(false);
		return base.Destroy();
	}

	public override void ExchangeHost(PlayerEnum hostIndex)
	{
		flagSpriteAnimator.Play(FightModule.Instance().GetHeroNameColorPre(hostIndex) + flagAnimName);
	}

	public override void SetTouchEnable(bool enable)
	{
		base.SetTouchEnable(enable);
		flagSpriteAnimator.Sprite.color = enable ? Color.white : Color.grey;
	}
}
