/*
 * Plays the result effect after a dice roll in the tutorial fight. Show hides the content and
 * starts DelayShow, which after a delay shows the sum sprite, picks the single or double effect,
 * and plays sounds. For a double, one sound plays first and the point sound follows after that
 * clip's length. When the sum matches the expected number, the scene's ability panel is shown at
 * once. AutoDisappear then hides the panel and calls the stored callback, so the caller learns
 * when the effect ends.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.obrotia.protocol;
using com.obrotia.item;
using messageBody;

public class RookieRollEffectPanelBeh : MonoBehaviour
{
    /// <summary>
    /// Seconds between Show and the content appearing.
    /// </summary>
    public const float EffectShowDelay = 1.2f;
    /// <summary>
    /// Seconds the sum stays on screen before the panel hides and the callback fires, so about 2.28
    /// s after Show in total.
    /// </summary>
    public const float DicePointDisappearDuration = 1.08f;

    public delegate void RollEffectDele();

    public GameObject effectSingle;
    public GameObject effectDouble;
    public UISprite diceNumSprite;
    public GameObject contentGO;
    public GameObject rollEndAnima;

    public UITexture kuosan1;
    public UITexture kuosan2;
    public UITexture kuosan3;
    public GameObject circle;

    public UIRookieFightSceneBeh rookieSceneBeh;

    /// <summary>
    /// Set by Show and invoked once by AutoDisappear; it may be null.
    /// </summary>
    public RollEffectDele rollEffectDele;//滚动针对的代理
    /// <summary>
    /// The sum the tutorial asks for; DelayShow compares it with the rolled total.
    /// </summary>
    private int expectNum;

    public void Show(int diceNum1, int diceNum2,int expectNum, RollEffectDele dele) 
    {
        this.expectNum = expectNum;
        contentGO.SetActive(false);
        // The object must be active before a coroutine can be started on it.
        gameObject.SetActive(true);
        StartCoroutine(DelayShow(diceNum1, diceNum2));
        // Assigning after StartCoroutine works because the callback is only read after both waits.
        rollEffectDele = dele;
    }

    private IEnumerator DelayShow(int diceNum1, int diceNum2) 
    {
        yield return new WaitForSeconds(EffectShowDelay);

        // A matching roll, such as 3 and 4 when 7 is expected, shows the dice ability panel
        // immediately.
        if (expectNum == (diceNum1 + diceNum2)) 
        {
            rookieSceneBeh.abilityPanel.ShowDiceAbilityImmediately();
        }
        contentGO.SetActive(true);
        bool doublePoint = diceNum1.Equals(diceNum2);
        effectDouble.SetActive(doublePoint);
        effectSingle.SetActive(!doublePoint);
        // The sprite name carries the total, so 3 and 4 give "Battle01_Word_7".
        diceNumSprite.spriteName = "Battle01_Word_" + (diceNum1 + diceNum2);
        // The timer is started by name, so this stop cancels a timer from an earlier Show.
        StopCoroutine("AutoDisappear");
        StartCoroutine("AutoDisappear");

        circle.SetActive(false);
        // Only doubles play the ring animations; the circle is hidden either way.
        if (doublePoint) 
        {
            rollEndAnima.animation.Play("RollEndalpha");
            kuosan1.animation.Play("kuo");
            kuosan2.animation.Play("kuo");
            kuosan3.animation.Play("kuo");
        }

        if (diceNum1 == diceNum2) 
        {
            // For a double, the point sound waits for this sound's clip length so the two do not
            // overlap.
            var audioSrc = FightModule.Instance().PlaySound(config.Config.Instance().GetConfigStringValue("SE0014"));
            StartCoroutine(DelayPlayDicePointSound(audioSrc.clip.length, true, diceNum1 + diceNum2));
        }
        else {
            
            PlayDicePointSound(false, diceNum1 + diceNum2);
        }
    }

    private IEnumerator DelayPlayDicePointSound(float delay, bool isDouble, int point)
    {
        yield return new WaitForSeconds(delay);
        PlayDicePointSound(isDouble, point);
    }

    /// <summary>
    /// Chooses the sound key by total. Doubles use their own keys for the even totals 2 to 12, so 3
    /// and 3 give SE0017; other rolls use keys for 1 to 12, so a 7 gives SE0008. Totals with no
    /// case play nothing.
    /// </summary>
    private void PlayDicePointSound(bool isDouble, int point)
    {
        if (isDouble)
        {
            switch(point)
            {
                case 2:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0015"));
                    break;
                case 4:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0016"));
                    break;
                case 6:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0017"));
                    break;
                case 8:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0018"));
                    break;
                case 10:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0019"));
                    break;
                case 12:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0020"));
                    break;
                default:
                    break;
            }
        }
        else
        {
            switch(point)
            {
                case 1:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0002"));
                    break;
                case 2:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0003"));
                    break;
                case 3:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0004"));
                    break;
                case 4:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0005"));
                    break;
                case 5:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0006"));
                    break;
                case 6:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0007"));
                    break;
                case 7:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0008"));
                    break;
                case 8:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0009"));
                    break;
                case 9:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0010"));
                    break;
                case 10:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0011"));
                    break;
                case 11:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0012"));
                    break;
                case 12:
                    PlayDicePointSound(config.Config.Instance().GetConfigStringValue("SE0013"));
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Plays the sound whose name was read from config.
    /// </summary>
    private void PlayDicePointSound(string sound)
    {
        FightModule.Instance().PlaySound(sound);
    }

    private IEnumerator AutoDisappear() 
    {
        yield return new WaitForSeconds(DicePointDisappearDuration);

        gameObject.SetActive(false);
        // The panel is hidden first, then the callback is invoked if one was given.
        if (rollEffectDele != null) 
        {
            rollEffectDele();
        }
    }
}
