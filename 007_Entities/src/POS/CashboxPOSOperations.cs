namespace Entities.POS
{
    /// <summary>
    /// Card terminal operation enabled for a register; Operation matches the Tag of the terminal
    /// panel's buttons.
    /// </summary>
    public class CashboxPOSOperations
    {
        public string Operation { get; set; }
    }
}
