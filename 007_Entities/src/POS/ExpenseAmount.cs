using System;


namespace Entities.POS
{
    /// <summary>
    /// Expense total grouped by cash box balancing sequence.
    /// </summary>
    public class ExpenseAmount
    {

        public decimal CashboxBalancingSequence { get; set; }

        public decimal Amount { get; set; }
    }
}
