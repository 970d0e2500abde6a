namespace GALDARA
{
    /// <summary>
    /// Where a tracker sends its events, one JSON text per event.
    /// </summary>
    public interface IChannel
    {
        void SendContent(string content);
        void Close();
    }
}
