using System;


namespace Entities.POS
{
    /// <summary>
    /// One cash expense record: its beneficiary, amount, cashier, cash box, balancing sequence,
    /// notes and status. Amount and CashboxBalancingSequence are doubles here, while ExpenseAmount
    /// uses decimals for both. DateAndTime keeps a text form next to Date.
    /// </summary>
    public class Expense {

        public string CompanyCode { get; set; }


        public string ExpenseCode { get; set; }


        public string Beneficiary { get; set; }


        public DateTime Date { get; set; }


        public double Amount { get; set; }


        public double CashboxBalancingSequence { get; set; }


        public string CashierCode { get; set; }

        public string ExpenseType { get; set; }

        public string NoteOne { get; set; }

        public string NoteTwo { get; set; }


        public string Status { get; set; }


        public string User { get; set; }


        public string CashboxCode { get; set; }


        public string Advance { get; set; }

        public string DateAndTime { get; set; }

        public string CostCenterCode { get; set; }

        public string TypeCode { get; set; }

        public int Sequence { get; set; }

    }
}
