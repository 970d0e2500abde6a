/// <summary>
/// Modules register their message handlers from the base constructor, before any subclass
/// constructor body runs.
/// </summary>
public abstract class AbsModule
{
    public AbsModule()
    {
        RegisterMessageHandler();
    }

    public abstract void RegisterMessageHandler();

    public abstract void UnRegisterMessageHandler();

    public abstract string GetID();
}
