/*
 * Shows the dice result effect after a two-dice roll. Show hides the content and starts a delayed
 * coroutine. About 1.2 seconds later the content appears, with the doubles or singles image and a
 * sprite named for the sum, and a timer closes the panel 1.08 seconds after that. For doubles, a
 * doubles sound plays first and the point sound follows once that clip ends; for other rolls, the
 * point sound plays right away.
 */
using System;
using UnityEngine;
using System.Collections;

public class FightRollEfectPanelBeh : AbsFightPanelBeh
{
    /// <summary>
    /// 特效出现延时
    /// </summary>
    public const float EffectShowDelay = 1.2f;

    /// <summary>
    /// 骰子点数动画消失时间
    /// </summary>
    public const float DicePointDisappearDuration = 1.08f;

    /// <summary>
    /// 单点图片
    /// </summary>
    public GameObject effectSingle;

    /// <summary>
    /// 双点图片
    /// </summary>
    public GameObject effectDouble;

    /// <summary>
    /// 骰子点数Sprite
    /// </summary>
    public UISprite diceNumSprite;

    /// <summary>
    /// 内容GameObject
    /// </summary>
    public GameObject contentGO;

    /// <summary>
    /// The content is hidden first, so nothing shows until DelayShow's wait ends.
    /// </summary>
    public void Show(int diceNum1, int diceNum2)
    {
        Show();
        contentGO.SetActive(false);
        StartCoroutine(DelayShow(diceNum1, diceNum2));
    }

    private IEnumerator DelayShow(int diceNum1, int diceNum2)
    {
        yield return new WaitForSeconds(EffectShowDelay);

        contentGO.SetActive(true);
        // The roll counts as doubles only when both values match: 3 and 3 shows the double image
        // and sprite "Battle01_Word_6".
        bool doublePoint = diceNum1.Equals(diceNum2);
        effectDouble.SetActive(doublePoint);
        effectSingle.SetActive(!doublePoint);
        //显示骰子点数动画
        diceNumSprite.spriteName = "Battle01_Word_" + (diceNum1 + diceNum2).ToString();
        // The timer is started by name, so this stop cancels a timer from an earlier Show.
        StopCoroutine("AutoDisappear");
        StartCoroutine("AutoDisappear");


        if (diceNum1 == diceNum2)
        {
            // For doubles, SE0014 plays and the point sound waits for the length of the returned
            // source's clip, so the two sounds do not overlap.
            AudioSource audioSrc = FightModule.Instance().PlaySound(config.Config.Instance().GetConfigStringValue("SE0014"));
            StartCoroutine(DelayPlayDicePointSound(audioSrc.clip.length, true, diceNum1 + diceNum2));
        }
        else
        {
            PlayDicePointSound(false, diceNum1 + diceNum2);
        }
    }

    private IEnumerator DelayPlayDicePointSound(float delay, bool isDouble, int point)
    {
        yield return new WaitForSeconds(delay);
        PlayDicePointSound(isDouble, point);
    }

    /// <summary>
    /// For doubles, even sums 2 to 12 map to SE0015 through SE0020; for other rolls, sums 1 to 12
    /// map to SE0002 through SE0013. Any other sum plays nothing. For example, 4 and 4 plays
    /// SE0018, and 3 and 4 plays SE0008.
    /// </summary>
    private void PlayDicePointSound(bool isDouble, int point)
    {
        if (isDouble)
        {
            switch (point)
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
            }
        }
        else
        {
            switch (point)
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
            }
        }
    }

    /// <summary>
    /// Sends the configured sound name straight to FightModule, without keeping the returned
    /// source.
    /// </summary>
    private void PlayDicePointSound(string sound)
    {
        FightModule.Instance().PlaySound(sound);
    }

    /// <summary>
    /// Closes the panel 1.08 seconds after the result appears, which is about 2.28 seconds after
    /// Show. It is started by name so that StopCoroutine with a string can cancel it.
    /// </summary>
    private IEnumerator AutoDisappear()
    {
        yield return new WaitForSeconds(DicePointDisappearDuration);
        Close();
    }
}
