/*
 * Totals a receivable collection by payment channel, with the overall amount, the amount paid back
 * and a closure code.
 */
namespace Entities.POS
{
    public class Receivable
    {
        public decimal CashAmount { get; set; }
        public decimal CardAmount { get; set; }
        public decimal ChequeAmount { get; set; }
        public decimal OthersAmount { get; set; }
        public decimal Amount { get; set; }
        public decimal PaidBackAmount { get; set; }
        public string Closure { get; set; }
    }
}
