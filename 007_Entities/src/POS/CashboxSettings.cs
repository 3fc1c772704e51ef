/*
 * Carries one register's four note texts and its credit invoice, cash invoice and return sequence
 * numbers, keyed by company and register code, with no behavior of its own.
 */
namespace Entities.POS
{
    /// <summary>
    /// Per-register notes and invoice sequences (table inv_caja{code}).
    /// </summary>
    public class CashboxSettings
    {
        public string CompanyCode { get; set; }
        public string CashboxCode { get; set; }
        public string NoteOne { get; set; }
        public string NoteTwo { get; set; }
        public string NoteThree { get; set; }
        public string NoteFour { get; set; }
        public int CreditInvoiceSequence { get; set; }
        public int CashInvoiceSequence { get; set; }
        public int ReturnsSequence { get; set; }
    }
}
