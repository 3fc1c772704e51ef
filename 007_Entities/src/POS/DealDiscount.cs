using System;

namespace Entities.POS
{
    /// <summary>
    /// Discount of a deal, optionally applied only to the second product.
    /// </summary>
    public class DealDiscount
    {
        public decimal Discount { get; set; }

        public bool OnlySecondProduct { get; set; }

        public int DealId { get; set; }
    }
}
