/*
 * Holds one payment method's amount for an item, with its tax amount and whether it is tax exempt.
 */
namespace Entities.POS
{
    public class ItemPayment
    {
        public string Method { get; set; }
        public decimal Amount { get; set; }
        public bool ExemptTax { get; set; }
        public decimal TaxAmount { get; set; }
    }
}
