namespace Entities.POS
{
    /// <summary>
    /// One batch closed by the CardNet terminal library (JSON), with its purchase and return
    /// totals.
    /// </summary>
    public class Closure
    {
        public class Totals
        {
            public int Quantity { get; set; }
            public decimal Amount { get; set; }
            public decimal Tax { get; set; }
            public decimal OtherTax { get; set; }
        }

        public string Approved { get; set; }
        public string ErrorMessages { get; set; }
        public string DataTime { get; set; }
        public string Host { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public int Batch { get; set; }
        public Totals Purchases { get; set; }
        public Totals Returns { get; set; }
    }
}
