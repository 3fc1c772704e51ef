namespace Entities.POS
{
    /// <summary>
    /// Status answer of the CardNet terminal library (JSON): Status is "Successful" or "Failed".
    /// </summary>
    public class CardNetOpeationStatus
    {
        public string Status { get; set; }
        public string Approved { get; set; }
        public string ErrorMessages { get; set; }
    }
}
