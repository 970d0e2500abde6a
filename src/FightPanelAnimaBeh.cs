/*
 * Plays a pop-in scale tween, with y going from 0.6 to 1 over 0.7 seconds, each time the object is
 * enabled.
 */
using UnityEngine;

public class FightPanelAnimaBeh : MonoBehaviour
{
    TweenScale tweenScale;
    Keyframe[] keyFrames;

    Vector3 from = new Vector3(1f, 0.6f, 1f);
    Vector3 to = new Vector3(1f, 1f, 1f);

    float animDuration = 0.7f;

    void Awake()
    {
        tweenScale = GetComponent<TweenScale>();
        tweenScale.from = from;
        tweenScale.to = to;
        tweenScale.duration = animDuration;

        // The curve overshoots to about 1.097, dips to about 0.923, and settles at 1 by 0.299 of
        // the duration.
        keyFrames = new Keyframe[] 
        { 
            new Keyframe(0f,0f),
            new Keyframe(0.132f,1.097f),
            new Keyframe(0.196f,0.923f),
            new Keyframe(0.299f,1f),
            new Keyframe(1f,1f)
        };

        tweenScale.animationCurve = new AnimationCurve(keyFrames);
    }

    void OnEnable()
    {
        // Reset rewinds the tween, so each enable replays it from the start.
        tweenScale.Reset();
        tweenScale.enabled = true;
    }
}
