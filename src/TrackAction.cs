/*
 * Sends one tutorial tracking ID and completes at once; both tutorials read their IDs from config
 * keys at construction.
 */
using UnityEngine;
using protocol;

// 埋点Action
public class TrackAction : AbsTeachingAction
{
    private string trackID;

    public TrackAction(AbsTeaching teaching, string trackID) : base(teaching)
    {
        this.trackID = trackID;
    }

    public override void Start()
    {
        TrackerSender.TutorialTracker(trackID);

        HandleDone();
    }
}
