namespace CustomLibrary.Controls.Notifications
{
    /// <summary>
    /// The kind of a notification: it picks the background colour.
    /// </summary>
    public enum NotificationType
    {
        info,
        success,
        warning
    }
}
