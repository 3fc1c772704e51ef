namespace CustomLibrary.Controls.Dialogs
{
    /// <summary>
    /// The colour of the header and the positive button of the question dialogs.
    /// </summary>
    public enum DialogColor
    {
        Default,
        Green,
        Red,
        Blue,
        Gray,
        Yellow
    }
}
