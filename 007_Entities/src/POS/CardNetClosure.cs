namespace Entities.POS
{
    /// <summary>
    /// Closing answer of the CardNet terminal library (JSON): one Closure per host batch.
    /// </summary>
    public class CardNetClosure
    {
        public string Status { get; set; }
        public string ErrorMessages { get; set; }
        public int ClosureQuantity { get; set; }
        public Closure[] Closures { get; set; }
    }
}
