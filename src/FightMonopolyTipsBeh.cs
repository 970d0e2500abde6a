/*
 * Shows a timed monopoly tip banner during a fight. Show fills the label, the three sprites, the
 * animation and the sound from either the chance set or the warning set. It then activates the
 * object and starts a coroutine that hides it again after TipDuration seconds.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FightMonopolyTipsBeh : MonoBehaviour {
    public const string ChanceIconSpriteName = "Battle0207_Icon_Chance";
    public const string WarningIconSpriteName = "Battle0207_Icon_Warming";

    public const string ChanceSpriteName = "Battle0207_Word_JiHui";
    public const string WarningSpriteName = "Battle0207_Word_JingGao";

    public const string ChanceSignSpriteName = "Battle0207_Icon_Sign02";
    public const string WarningSignSpriteName = "Battle0207_Icon_Sign01";

    /// <summary>
    /// Seconds the tip stays visible. AutoDisappear waits this long before it deactivates the
    /// object.
    /// </summary>
    public const float TipDuration = 4f;

    public const string chanceAnimName = "MonopolyTipsPanel_scale1";
    public const string warningAnimName = "MonopolyTipsPanel_scale2";

    public UILabel tipsLabel;
    public UISprite tipsSignSprite;
    public UISprite tipsTypeIconSprite;
    public UISprite tipsTypeSprite;
    public Animation tipAnim;

    private bool isMyTeamTrigger;

    public void Show(bool isMyTrigger, MonopolyTipType type) {
        // None is rejected by the assertion. Any other value that is not Chance falls through to
        // the warning branch.
        LogModule.LogAssert(type != MonopolyTipType.None, "Error Monopoly Tip Type: " + type);

        isMyTeamTrigger = isMyTrigger;

        if (type == MonopolyTipType.Chance) {
            tipsLabel.text = config.Config.GetTranslateDescription("7010023");
            tipsSignSprite.SetSpriteNameAndMakePixelPerfect(ChanceSignSpriteName);
            tipsTypeIconSprite.SetSpriteNameAndMakePixelPerfect(ChanceIconSpriteName);
            tipsTypeSprite.SetSpriteNameAndMakePixelPerfect(ChanceSpriteName);

            tipAnim.Play(chanceAnimName);
            FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.MonopolyTips);
        }
        else {
            tipsLabel.text = config.Config.GetTranslateDescription("7010021");
            tipsSignSprite.SetSpriteNameAndMakePixelPerfect(WarningSignSpriteName);
            tipsTypeIconSprite.SetSpriteNameAndMakePixelPerfect(WarningIconSpriteName);
            tipsTypeSprite.SetSpriteNameAndMakePixelPerfect(WarningSpriteName);

            tipAnim.Play(warningAnimName);
            FightModule.Instance().PlaySound(FightModule.Instance().FightMapSoundConf.MonopolyWarning);
        }

        // Must come before StartCoroutine, because Unity cannot start a coroutine on an inactive
        // GameObject.
        gameObject.SetActive(true);

        StartCoroutine(AutoDisappear());
    }

    /// <summary>
    /// Each Show call starts its own run of this timer, and each run deactivates the whole tip
    /// object when it finishes.
    /// </summary>
    private IEnumerator AutoDisappear() {
        yield return new WaitForSeconds(TipDuration);
        
        gameObject.SetActive(false);
    }
}
