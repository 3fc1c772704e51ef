namespace Entities.POS
{
    /// <summary>
    /// Counted cash denomination, whose Total follows the quantity entered.
    /// </summary>
    public class Denomination
    {
        public int Code { get; set; }

        public decimal Value { get; set; }

        public string Type { get; set; }

        private decimal QuantityTemp { get; set; }

        public decimal Total { get; set; }

        /// <summary>
        /// Value must be set first: with Value 100, a Quantity of 3 sets Total to 300.
        /// </summary>
        public decimal Quantity
        {
            get => QuantityTemp;
            set
            {
                QuantityTemp = value;
                Total = value * Value;
            }
        }
    }
}
