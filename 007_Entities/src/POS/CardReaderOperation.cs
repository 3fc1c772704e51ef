/*
 * Carries one recorded card-terminal transaction as a flat set of settable properties. A screen
 * lists it, and its fields serve later refunds, annulments and closings.
 */
using System;

namespace Entities.POS
{
    /// <summary>
    /// Card terminal transaction as recorded in vouchers_tarjetas, listed by the card reader
    /// screen for refunds, annulments and batch closing.
    /// </summary>
    public class CardReaderOperation
    {
        /// <summary>
        /// The date and hour are kept apart, with the hour held as text.
        /// </summary>
        public DateTime Date { get; set; }
        public string Hour { get; set; }
        /// <summary>
        /// Register code and name, for display.
        /// </summary>
        public string Cashbox { get; set; }
        public string CardType { get; set; }
        public string CardNumber { get; set; }
        public string Owner { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Returned and Canceled stay integers as stored, while Closed below is a boolean.
        /// </summary>
        public int Returned { get; set; }
        public int Canceled { get; set; }
        public string HostName { get; set; }
        public string AuthNumber { get; set; }
        public int LotNumber { get; set; }
        /// <summary>
        /// Decimal, like the Reference of CardNetResponse.TransactionData.
        /// </summary>
        public decimal ReferenceNumber { get; set; }
        public int Host { get; set; }
        public int TerminalId { get; set; }
        public string CashboxCode { get; set; }
        public int Code { get; set; }
        public int Supplier { get; set; }
        public string TransactionId { get; set; }
        /// <summary>
        /// Text, like RetrievalReference in the terminal answer.
        /// </summary>
        public string RecoveryReference { get; set; }
        public string Print { get; set; }
        public string DigitalSignature { get; set; }
        public int FiscalCashbox { get; set; }
        public string ApplicationIdentifier { get; set; }
        public decimal CommerceId { get; set; }
        /// <summary>
        /// The tax amount of the transaction, kept beside Amount.
        /// </summary>
        public decimal TaxAmount { get; set; }
        public string TransactionMode { get; set; }
        public bool Closed { get; set; }
    }
}
