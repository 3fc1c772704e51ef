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
        Info,
        Warning,
        /// <summary>
        /// An exception was caught (set by the data layer on a failed query).
        /// </summary>
        Fatal,
        /// <summary>
        /// A successful result that still carries a message to show as is.
        /// </summary>
        PlainText
    }
}
