using System;
using T = System.String;


namespace Entities.POS
{
    /// <summary>
    /// Amount and CashboxBalancingSequence are double here but decimal in ExpenseAmount, so convert
    /// explicitly. DateAndTime is a string kept apart from Date.
    /// </summary>
    public class Expense {

        public T CompanyCode { get; set; }


        public T ExpenseCode { get; set; }


        public T Beneficiary { get; set; }


        public DateTime Date { get; set; }


        public double Amount { get; set; }


        public double CashboxBalancingSequence { get; set; }


        public T CashierCode { get; set; }

        public T ExpenseType { get; set; }

        public T NoteOne { get; set; }

        public T NoteTwo { get; set; }


        public T Status { get; set; }


        public T User { get; set; }


        public T CashboxCode { get; set; }


        public T Advance { get; set; }

        public T DateAndTime { get; set; }

        public T CostCenterCode { get; set; }

        public T TypeCode { get; set; }

        public int Sequence { get; set; }

    }
}
