/*
 * Moves the camera's local x and y toward clamped target points one at a time, interpolating over
 * each target's duration. Follow starts either a queue, which Move consumes, or a single target;
 * Reset heads back to originalTrans. Update advances the current leg. When the leg is done, a
 * coroutine waits out the target's delay and then calls Move, which takes the next queued point
 * or, when none remain, clears state and calls the done delegate. Every start call first stops
 * pending coroutines, so an old wait cannot resume and redirect the camera.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;

/// <summary>
/// One leg of a camera move: the destination, the seconds to reach it, and the pause before the
/// next leg.
/// </summary>
public class CameraFollowTarget {
    public Vector3 position;
    public float duration;
    public float delay;

    public CameraFollowTarget(Vector3 position, float duration, float delay) {
        this.position = position;
        this.duration = duration;
        this.delay = delay;
    }
};

public class FollowCameraBeh : MonoBehaviour {

    public delegate void FollowCameraDoneDelegate();
    private FollowCameraDoneDelegate doneDelegate;
    public Vector2 minXY = new Vector2(-2.215f, -1.147f);
    public Vector2 maxXY = new Vector2(2.215f, 1.100f);
    public Transform originalTrans;

    private Queue<CameraFollowTarget> targetQueue;
    private CameraFollowTarget curTarget;
    private float curDuration;
    private Vector3 curPos = Vector3.zero;

    public void Follow(Queue<CameraFollowTarget> targetQueue, FollowCameraDoneDelegate dele = null) {
        LogModule.LogAssert(targetQueue != null, "Camera Follow Target Queue is NULL");
        StopAllCoroutines();
        doneDelegate = dele;
        this.targetQueue = targetQueue;
        Move();
    }

    /// <summary>
    /// targetQueue is left untouched, so once this target's delay ends, Move continues any earlier
    /// unfinished queue. The caller's target object has its position overwritten with the clamped
    /// value.
    /// </summary>
    public void Follow(CameraFollowTarget target, FollowCameraDoneDelegate dele = null) {
        LogModule.LogAssert(target != null, "Camera Follow Target is NULL");
        StopAllCoroutines();
        doneDelegate = dele;
        curTarget = target;
        curTarget.position = CalculateRealTargetPosition(curTarget.position);
        curPos = transform.localPosition;
        curDuration = 0;
    }

    #region Privare Functions

    /// <summary>
    /// Returns over a fixed 0.26666668 seconds. Clearing targetQueue makes the following Move call
    /// the delegate instead of dequeuing.
    /// </summary>
    public void Reset(float delay = 0, FollowCameraDoneDelegate dele = null) {
        StopAllCoroutines();
        doneDelegate = dele;
        curTarget = new CameraFollowTarget(originalTrans.localPosition, 0.26666668f, delay);
        curPos = transform.localPosition;
        curDuration = 0;
        targetQueue = null;
    }

    private void Move() {
        if (targetQueue == null || targetQueue.Count == 0) {
            targetQueue = null;
            curTarget = null;
            if (doneDelegate != null) doneDelegate();
        } else {
            curTarget = targetQueue.Dequeue();
            curTarget.position = CalculateRealTargetPosition(curTarget.position);
            curPos = transform.localPosition;
            curDuration = 0;
        }
    }

    void Update() {
        if(curTarget == null) return;

        curDuration += Time.deltaTime;
        // Vector3.Lerp clamps t to 0..1, so overshooting a frame lands exactly on the target. For
        // example, a 0.5 s leg after 0.2 s gives t = 0.4.
        float t = curDuration / curTarget.duration;
        Vector3 position = Vector3.Lerp(curPos, curTarget.position, t);
        // Only x and y are interpolated; the camera's own z is kept.
        transform.localPosition = new Vector3(position.x, position.y, transform.localPosition.z);
        if (t >= 1) { //移动已经完成
            // curTarget is cleared right after, so Update stops moving during the delay.
            StartCoroutine(StartFollow(curTarget.delay));
            curTarget = null;
        }
    }

    IEnumerator StartFollow(float duration) {
        yield return new WaitForSeconds (duration);
        Move ();
    }

    #endregion


    #region Singleton

    /// <summary>
    /// The last FollowCameraBeh to wake becomes the static instance.
    /// </summary>
    void Awake() {
        FollowCameraBeh.instance = this;
    }

    public static FollowCameraBeh Instance() {
        return FollowCameraBeh.instance;
    }
    private static FollowCameraBeh instance;

    #endregion


    #region Extend Functions

    /// <summary>
    /// Clamps x and y into the minXY..maxXY box and keeps z. For example, (3, -2, 5) becomes
    /// (2.215, -1.147, 5).
    /// </summary>
    private Vector3 CalculateRealTargetPosition(Vector3 targetPos) {
        float x = Mathf.Min(Mathf.Max(targetPos.x, minXY.x), maxXY.x);
        float y = Mathf.Min(Mathf.Max(targetPos.y, minXY.y), maxXY.y);
        return new Vector3(x, y, targetPos.z);
    }

    #endregion
}
