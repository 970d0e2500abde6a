/*
 * Drives one dice. InitDice stores its config, sounds and the effect set for its level. Roll turns
 * the shown face toward the rolled point and plays the roll clip, then hides the dice and runs the
 * completion delegate after the clip length plus DiceShowDuration. The callback methods play
 * effects and sounds: follow effects go on the Bone child, and spill and landing effects are
 * spawned at its position. InitDice has to run first, because it finds Bone and fills in the
 * effect names.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using config;

/// <summary>
/// Completion callback type, also carried by the hero move and roll data classes.
/// </summary>
public delegate void PlayAnimationDoneDelegate();

public class DiceBeh : MonoBehaviour
{
    public const float DiceShowDuration = 1.0f;

    public DicePointControlBeh dicePointControlBeh;

    private BaseDiceConfig diceConf;
    public int diceLevel = 0;
    private string followGFX;
    private string spillGFX;
    private string landGFX;
    private List<string> soundList;
    private Transform boneTrans;

    public void InitDice(BaseDiceConfig config, int level)
    {
        boneTrans = transform.Find("Bone");

        diceConf = config;
        diceLevel = level;
        soundList = config.SoundList;

        // Picks the last effect entry whose Level is at or below the dice level, assuming
        // ascending levels: with levels 0, 3, 6 and level 4 the loop stops at i = 2 and entry 1 is
        // used.
        int i = 0;
        for (; i < config.DiceEffectList.Count; ++i)
        {
            if (level < config.DiceEffectList[i].Level)
            {
                break;
            }
        }
        int index = i - 1;
        // If even the first entry needs a higher level, the effect names stay null and the
        // callbacks play nothing.
        if (index < 0)
        {
            return;
        }

        followGFX = config.DiceEffectList[index].Follow;
        spillGFX = config.DiceEffectList[index].Spill;
        landGFX = config.DiceEffectList[index].Landing;
    }

    public void Roll(int point, string clip, PlayAnimationDoneDelegate dele = null)
    {
        gameObject.SetActive(true);

        dicePointControlBeh.rot = DicePointControlBeh.GetRotByPoint(point);
        animation.Play(clip);
        StartCoroutine(RollAnimationCallback(animation.GetClip(clip).length + DiceShowDuration, dele));
    }

    private IEnumerator RollAnimationCallback(float duration, PlayAnimationDoneDelegate dele)
    {
        yield return new WaitForSeconds(duration);

        gameObject.SetActive(false);

        if (dele != null)
        {
            dele();
        }
    }

    private void OnAnimationFollowCallback()
    {
        Debug.Log("Follow Callback");
        if (!string.IsNullOrEmpty(followGFX))
        {
            FightModule.Instance().PlayGFX(followGFX, boneTrans);
        }
    }

    private void OnAnimationSpillCallback()
    {
        Debug.Log("Spill Callback");
        if (!string.IsNullOrEmpty(spillGFX))
        {
            PlayGFXOnGround(spillGFX);
        }
    }

    private void OnAnimationLandCallback()
    {
        Debug.Log("Land Callback");
        if (!string.IsNullOrEmpty(landGFX))
        {
            PlayGFXOnGround(landGFX);
        }
    }

    private void OnAnimationSoundCallback(int index)
    {
        Debug.Log("Sound Callback");
        // Only sound indices 0 to 3 are accepted.
        LogModule.LogAssert(index >= 0 && index < 4, "Error Index: " + index);
        FightModule.Instance().PlaySound(soundList[index]);
    }

    private void PlayGFXOnGround(string gfx)
    {
        GameObject followObj = FightModule.Instance().PlayGFX(gfx);

        Transform trans = followObj.transform;
        trans.position = boneTrans.position;
        // Only the position is taken from Bone and the rotation is reset, so the effect does not
        // take on the dice's spin.
        trans.rotation = Quaternion.identity;
    }

    private void PlayGFXOnGround(GameObject gfxGO)
    {
        if (gfxGO != null)
        {
            GameObject followObj = (GameObject)Instantiate(gfxGO);
            followObj.transform.position = boneTrans.position;
            followObj.transform.rotation = Quaternion.identity;
        }
    }
}
