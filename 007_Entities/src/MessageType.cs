namespace Entities
{
    /// <summary>
    /// Severity used to pick how a message is shown.
    /// </summary>
    public enum MessageType
    {
        Success,
        Error,
        Alert,
        Info
    }
}
