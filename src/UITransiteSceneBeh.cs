/*
 * Fades a transition overlay by playing its alpha tween in reverse when it starts, then destroys
 * the overlay 0.3 seconds later via AutoDestroy, whatever the fade's length.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UITransiteSceneBeh : MonoBehaviour
{
    public const float LoadDelay = 0.2f;
    public const float AutoDestroyDelay = 0.3f;

    public TweenAlpha tweenAlpha;

    private AsyncOperation asyncOperation;
    private bool hasTweenAlphaFinished = false;

    IEnumerator Start()
    {
        tweenAlpha.PlayReverse();
        StartCoroutine(AutoDestroy());
        yield return asyncOperation;
    }

    IEnumerator AutoDestroy()
    {
        yield return new WaitForSeconds(AutoDestroyDelay);
        GameObject.Destroy(this.gameObject);
    }
}
