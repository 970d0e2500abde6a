using GALDARA;
using UnityEngine;

/// <summary>
/// Sends tracking events through a GALDARA JsonTracker; the channel writes each event to the log.
/// </summary>
public static class TrackerSender
{
    public static readonly string ExceptionEvent = "Exception";
    public static readonly string TutorialEvent = "Tutorial";

    private static ITracker tracker = new JsonTracker(new LogChannel());

    public static void ExceptionTracker(string exceptionInfo)
    {
        tracker.OnEvent(ExceptionEvent, exceptionInfo);
    }

    public static void TutorialTracker(string tutorialID)
    {
        tracker.OnEvent(TutorialEvent, tutorialID);
    }

    private class LogChannel : IChannel
    {
        public void SendContent(string content)
        {
            Debug.Log("Tracker: " + content);
        }

        public void Close()
        {
        }
    }
}
