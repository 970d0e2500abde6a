/*
 * Base class for hero state components. Subclasses override the empty enter, update and exit
 * hooks. The helpers start one clip on both the body and cloth animators, then wait in a coroutine
 * and call an optional callback. The wait is either the clip's own length or a duration the caller
 * gives.
 */
using protocol;
using System.Collections;
using UnityEngine;

public abstract class AbsHeroStateBeh : MonoBehaviour
{
    public HeroBeh heroBeh;

    #region 状态切换API
    public virtual void OnEnter(object arg) { }
    public virtual void OnUpdate() { }
    public virtual void OnExit(object arg) { }

    #endregion
    #region 动画相关
    protected void PlayAnimation(string anim, PlayAnimationDoneDelegate dele = null)
    {
        heroBeh.bodySpriteAnimator.Play(anim);
        heroBeh.clothSpriteAnimator.Play(anim);
        tk2dSpriteAnimationClip animClip = heroBeh.bodySpriteAnimator.Library.GetClipByName(anim);
        // Clip length in seconds is frames divided by fps. For example, 12 frames at 24 fps gives
        // 0.5 s. Only the body library's clip is read, so the cloth clip's length plays no part.
        float duration = 1f / animClip.fps * animClip.frames.Length;
        StartCoroutine(WaitForAnimationDone(duration, dele));
    }

    protected void PlayAnimation(string anim, float duration, PlayAnimationDoneDelegate dele = null)
    {
        heroBeh.bodySpriteAnimator.Play(anim);
        heroBeh.clothSpriteAnimator.Play(anim);
        StartCoroutine(WaitForAnimationDone(duration, dele));
    }

    IEnumerator WaitForAnimationDone(float duration, PlayAnimationDoneDelegate dele)
    {
        yield return new WaitForSeconds(duration);
        if (dele != null)
            dele();
    }

    protected void OnPlayAnimDoneToIdleDelegate()
    {
        // A null second argument cannot convert to float, so this resolves to the clip-length
        // overload, and idle gets no callback.
        PlayAnimation(HeroBeh.IdleAnim, null);
    }
    #endregion
}
