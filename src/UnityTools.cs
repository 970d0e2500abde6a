using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Helpers for scene objects and coroutines.
/// </summary>
public static class UnityTools
{
    /// <summary>
    /// Puts child under parent at the parent's origin, unrotated and unscaled.
    /// </summary>
    public static void AddParent(this Transform child, Transform parent)
    {
        child.parent = parent;
        child.localPosition = Vector3.zero;
        child.localRotation = Quaternion.identity;
        child.localScale = Vector3.one;
    }

    public static void AddParent(this GameObject child, GameObject parent)
    {
        AddParent(child.transform, parent.transform);
    }

    /// <summary>
    /// For StartCoroutine: calls callback once anim has stopped playing.
    /// </summary>
    public static IEnumerator WaitForAnimDone(Animation anim, Action callback)
    {
        while (anim.isPlaying)
        {
            yield return null;
        }
        callback();
    }

    /// <summary>
    /// For StartCoroutine: calls callback after the given seconds.
    /// </summary>
    public static IEnumerator WaitForSeconds(float seconds, Action callback)
    {
        yield return new UnityEngine.WaitForSeconds(seconds);
        callback();
    }
}
