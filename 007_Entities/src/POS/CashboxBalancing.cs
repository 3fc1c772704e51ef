/*
 * Holds one cashier shift on a register: who opened it and where, its status, and the closing
 * totals per payment kind. The eight-argument constructor fills the cashier, register, date, funds
 * and opening terminal data. The nine-argument constructor chains to it and then adds the cost
 * center. Properties that no constructor receives keep their defaults (null text, zero amounts,
 * false) until they are set.
 */
using System;

namespace Entities.POS
{
    /// <summary>
    /// Cashier shift on a register (inv_cuadres): opened with the funds, closed with the totals.
    /// </summary>
    public class CashboxBalancing
    {
        /// <summary>
        /// Leaves every property at its default, so the properties can be set one by one after
        /// construction.
        /// </summary>
        public CashboxBalancing()
        {
        }

        /// <summary>
        /// Closing request: the shift is found by cashier; the funds are not read.
        /// </summary>
        public CashboxBalancing(string cashierCode, string cashboxCode, string cashierName, DateTime date, decimal funds,
            string pcOpening, string pcUserOpening, string openingDateTime)
        {
            CashierCode = cashierCode;
            CashboxCode = cashboxCode;
            CashierName = cashierName;
            Date = date;
            Funds = funds;
            PcOpening = pcOpening;
            PcUserOpening = pcUserOpening;
            OpeningDateTime = openingDateTime;
        }

        /// <summary>
        /// Opening request, with the register's cost center.
        /// </summary>
        public CashboxBalancing(string cashierCode, string cashboxCode, string cashierName, DateTime date, decimal funds,
            string pcOpening, string pcUserOpening, string openingDateTime, string costCenterCode)
            : this(cashierCode, cashboxCode, cashierName, date, funds, pcOpening, pcUserOpening, openingDateTime)
        {
            // Assigned after the chained constructor has set the eight shared properties, so this
            // constructor only adds the cost center.
            CostCenterCode = costCenterCode;
        }

        public string CompanyCode { get; set; }
        public string CashierCode { get; set; }
        public string CashboxCode { get; set; }
        public string CashboxBalancingCode { get; set; }
        public string CashierName { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// A open, P pre-balanced, C closed.
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// Stored as double, the same type as CashboxBalancingBinacle.Sequence.
        /// </summary>
        public double Sequence { get; set; }
        public bool ManualCashboxOpening { get; set; }
        public string PcOpening { get; set; }
        public decimal Funds { get; set; }
        public string PcUserOpening { get; set; }
        /// <summary>
        /// Kept as text, unlike Date, which is a DateTime, so it is passed through as given and not
        /// parsed.
        /// </summary>
        public string OpeningDateTime { get; set; }
        public string CostCenterCode { get; set; }
        public decimal CashAmount { get; set; }
        public decimal CardAmount { get; set; }
        public decimal BonusAmount { get; set; }
        public decimal ReturnsAmount { get; set; }
        public decimal ChequeAmount { get; set; }
        public decimal CreditAmount { get; set; }
        public decimal IncomeAmount { get; set; }
        public decimal ExpensesAmount { get; set; }
        public decimal DifferenceAmount { get; set; }
        public decimal SalesNoAmount { get; set; }
        public decimal SalesYesAmount { get; set; }
        public decimal Rma { get; set; }
        public int Balanced { get; set; }
    }
}
