/*
 * Replays the attached alpha tween each time this object becomes enabled.
 */
using UnityEngine;

public class FightRollDiceProgressBarBeh : MonoBehaviour
{
    public TweenAlpha tweenAlpha;
    private void OnEnable()
    {
        tweenAlpha.Play();
    }
}
