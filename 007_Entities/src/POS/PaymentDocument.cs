/*
 * Describes one document that can be applied as a payment, with its amount, balance, the amount
 * chosen to apply, and currency-converted figures. Layaway sums AmountToApply across its
 * PaymentDocuments to get its own AmountToApply and NewBalance. FromLayaway is the only derived
 * member.
 */
using System;

namespace Entities.POS
{
    public class PaymentDocument
    {
        public int ID { get; set; }
        public string CompanyCode { get; set; }
        public string TransactionType { get; set; }
        public string CostCenterCode { get; set; }
        public string InvoiceCode { get; set; }
        public DateTime InvoiceDate { get; set; }
        public string DocumentCompanyCode { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string GiftCardNumber { get; set; }
        public string Authorized { get; set; }
        public string DocumentTypeCode { get; set; }
        public string DocumentCode { get; set; }
        public string DocumentId { get; set; }
        public DateTime DocumentDate { get; set; }
        public string DocumentCostCenterCode { get; set; }
        public decimal Amount { get; set; }
        public decimal Balance { get; set; }
        /// <summary>
        /// Set by the caller; Layaway reads it to compute how much is being applied.
        /// </summary>
        public decimal AmountToApply { get; set; }
        public string OrderCode { get; set; }
        public string Status { get; set; }
        public string LayawayCode { get; set; }
        /// <summary>
        /// True only when LayawayCode has a non-whitespace character; null, "" and "  " all give
        /// false.
        /// </summary>
        public bool FromLayaway => !string.IsNullOrEmpty(LayawayCode?.Trim());
        public int CurrencyID { get; set; }
        public decimal CurrencyRate { get; set; }
        public Currency Currency { get; set; }
        public Currency CurrencyConverted { get; set; }
        public decimal AmountConverted { get; set; }
        public decimal BalanceConverted { get; set; }

        public PaymentDocument()
        {
        }
    }
}
