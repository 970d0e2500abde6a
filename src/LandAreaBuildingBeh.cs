/*
 * Level-one land with an owner flag. Build, ExchangeHost and UpdateLevel each run the base
 * behaviour and then play the flag animation named by the host's colour prefix followed by
 * flagAnimName. Destroy plays the flag destroy animation in place of the house one.
 */
using System.Collections;
using UnityEngine;

public class LandAreaBuildingBeh : BaseAreaBuildingBeh
{
	public string flagAnimName;
	public tk2dSpriteAnimator flagSpriteAnimator;

	public override void Build(protocol.PlayerEnum hostIndex)
	{
		base.Build(hostIndex);
		string animName = FightModule.Instance().GetHeroNameColorPre(hostIndex) + flagAnimName;
		Debug.Log("Build Flag Anim: " + animName);
		flagSpriteAnimator.Play(animName);
	}

	public override void ExchangeHost(protocol.PlayerEnum hostIndex)
	{
		base.ExchangeHost(hostIndex);
		string animName = FightModule.Instance().GetHeroNameColorPre(hostIndex) + flagAnimName;
		Debug.Log("Exchange Flag Anim: " + animName);
		flagSpriteAnimator.Play(animName);
	}

	public override void UpdateLevel(protocol.PlayerEnum hostIndex)
	{
		base.UpdateLevel(hostIndex);
		string animName = FightModule.Instance().GetHeroNameColorPre(hostIndex) + flagAnimName;
		Debug.Log("Update Flag Anim: " + animName);
		flagSpriteAnimator.Play(animName);
	}

	public override void SetTouchEnable(bool enable)
	{
		base.SetTouchEnable(enable);
		// The flag is tinted along with the building.
		flagSpriteAnimator.Sprite.color = enable ? Color.white : Color.grey;
	}

	public override float Destroy()
	{
		StartCoroutine(DestroyAnim());
		return 2.0f;
	}

	/// <summary>
	/// Unlike the base version, the sprite hides only after the full clip, and the effect plays
	/// after hiding.
	/// </summary>
	private IEnumerator DestroyAnim()
	{
		sprite.animation.Play(FlagDestroyAnim);
		yield return new WaitForSeconds(sprite.animation[FlagDestroyAnim].length);
		Show(false);
		DestroyEffect();
	}
}
