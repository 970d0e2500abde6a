/// <summary>
/// Handles the messages it is registered for with Logic.Register; called on the main thread by
/// Logic.Update.
/// </summary>
public interface IMessageHandler
{
    void HandleMessage(AbsMessage message);
}
