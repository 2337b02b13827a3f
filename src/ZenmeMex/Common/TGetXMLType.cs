namespace ZenmeMex.Common
{
    /// <summary>
    /// Which XML the controller is asked for: In is the request sent to the engine, Out is the
    /// message sent when a queued job is withdrawn before it started.
    /// </summary>
    public enum TGetXMLType
    {
        In,
        Out
    }
}
