namespace Entities.POS
{
    /// <summary>
    /// Cashier's count before closing the shift, and the same figures as the system computes them
    /// from the shift's documents.
    /// </summary>
    public class CashierPreBalancing
    {
        public decimal Bills { get; set; }
        public decimal Currencies { get; set; }
        public decimal Cash { get; set; }
        public decimal OtherCurrencies { get; set; }
        public decimal Card { get; set; }
        public decimal Cheque { get; set; }
        public decimal Deposits { get; set; }
        public decimal Expenses { get; set; }
        public decimal BonoClub { get; set; }
        public decimal Others { get; set; }
        public decimal Credit { get; set; }
        public decimal Income { get; set; }
        public decimal Returns { get; set; }
        public decimal Rma { get; set; }
        public decimal OtherExpenses { get; set; }
        public decimal ConNo { get; set; }
        public decimal ConYes { get; set; }

        /// <summary>
        /// Total in the register: cash, other currencies, card, cheque, deposits, expense slips,
        /// bonus and others.
        /// </summary>
        public decimal Total => Cash + OtherCurrencies + Card + Cheque + Deposits + Expenses + BonoClub + Others;
    }
}
