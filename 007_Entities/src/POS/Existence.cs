namespace Entities.POS
{
    /// <summary>
    /// Carries only a message text about stock existence.
    /// </summary>
    public class Existence
    {
        public string Message { get; set; }
    }
}
