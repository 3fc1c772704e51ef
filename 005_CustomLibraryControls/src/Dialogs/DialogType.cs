namespace CustomLibrary.Controls.Dialogs
{
    /// <summary>
    /// The kind of message a dialog shows: it picks the icon, the button colour and the sound.
    /// </summary>
    public enum DialogType
    {
        Success,
        Error,
        Alert,
        Info
    }
}
