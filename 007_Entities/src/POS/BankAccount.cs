/*
 * Holds a bank account with its currency and a display text built from the number and bank name.
 */
using System;

namespace Entities.POS
{
    public class BankAccount
    {
        public string CompanyCode { get; set; }

        public string AccountNumber { get; set; }
        public string BankName { get; set; } 
        public int CurrencyId { get; set; }
        /// <summary>
        /// Both parts are trimmed, and a null part adds nothing. For example, " 001 " with "Banco"
        /// gives "[001] Banco", and two nulls give "[] ".
        /// </summary>
        public string Description { get { return "[" + AccountNumber?.Trim() + "] " + BankName?.Trim(); } }

        public static string GetValueMember() { return "AccountNumber"; }
        /// <summary>
        /// This names the computed Description, so the display text is always the combined form
        /// above.
        /// </summary>
        public static string GetDisplayMember() { return "Description"; }
    }
}
