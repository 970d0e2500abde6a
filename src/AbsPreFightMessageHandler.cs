/// <summary>
/// Goodguy: I'm Only Deal Fight Message
/// Badguy: I'm Only Deal Forecast Prehandle Fight Message
/// </summary>
public abstract class AbsPreFightMessageHandler : AbsFightMessageHandler {

    /// <summary>
    /// Prehandles the fight message.
    /// </summary>
    /// <param name="revMsg">Rev message.</param>
    public abstract void PrehandleFightMessage(ReceiverMessage revMsg);


    /// <summary>
    /// Adds a prehandle step that runs before HandleFightMessage on the same message type.
    /// </summary>
    protected AbsPreFightMessageHandler() : base() {

    }
}
