/*
 * Gathers what is needed to record a credit note: customer and collector data, register and
 * cashier, the source invoice with its receipt number and date, tax and withholding amounts,
 * currency and rate, and the electronic receipt fields. The constructor gives every text an empty
 * value except EncfNumber, EncfSecurityCode and EncfUrl, which stay null. It also creates the
 * Details list, so detail rows can be added at once. Numbers and DateTime values keep their
 * defaults until set.
 */
using System;
using System.Collections.Generic;

namespace Entities.POS
{
    /// <summary>
    /// Credit note header (cxc_mov_head, transaction "NC") with the receivable invoices it is
    /// applied to.
    /// </summary>
    public class CreditNote
    {
        /// <summary>
        /// Every text starts empty and the detail list empty, since the insert trims the texts the
        /// screen does not fill in.
        /// </summary>
        public CreditNote()
        {
            CompanyCode = string.Empty;
            TransactionCode = string.Empty;
            DocumentCode = string.Empty;
            CollectorCode = string.Empty;
            CollectorName = string.Empty;
            DocumentAccount = string.Empty;
            CustomerCode = string.Empty;
            CustomerName = string.Empty;
            CustomerAddress = string.Empty;
            CustomerPhones = string.Empty;
            Note1 = string.Empty;
            Note2 = string.Empty;
            CashboxCode = string.Empty;
            CashierCode = string.Empty;
            InvoiceCode = string.Empty;
            CostCenterCode = string.Empty;
            InvoiceCostCenterCode = string.Empty;
            InvoiceNcfNumber = string.Empty;
            InvoiceNcfDate = string.Empty;
            VoucherCode = string.Empty;
            VoucherDate = string.Empty;
            WithheldTaxDate = string.Empty;
            NCF = string.Empty;
            User = string.Empty;
            // An empty list, so callers can Add rows without a null check; assigning through the
            // setter can still replace it with null.
            Details = new List<CreditNoteDetail>();
        }

        public string CompanyCode { get; set; }
        public string TransactionCode { get; set; }
        public string DocumentCode { get; set; }
        public int DocumentId { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Not set by the constructor, so it holds DateTime.MinValue until assigned.
        /// </summary>
        public DateTime DocumentDate { get; set; }
        public string CollectorCode { get; set; }
        public string CollectorName { get; set; }
        /// <summary>
        /// Credit note type code.
        /// </summary>
        public string DocumentAccount { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerPhones { get; set; }
        public decimal CustomerBalance { get; set; }
        public decimal Discount { get; set; }
        public decimal Commission { get; set; }
        public string Note1 { get; set; }
        public string Note2 { get; set; }
        public string CashboxCode { get; set; }
        public string CashierCode { get; set; }
        public string InvoiceCode { get; set; }
        public string CostCenterCode { get; set; }
        public string InvoiceCostCenterCode { get; set; }
        public string InvoiceNcfNumber { get; set; }
        /// <summary>
        /// yyyy-MM-dd, or empty for none.
        /// </summary>
        public string InvoiceNcfDate { get; set; }
        public string VoucherCode { get; set; }
        public string VoucherDate { get; set; }
        public string NCF { get; set; }
        public int CurrencyId { get; set; }
        /// <summary>
        /// Both start at 0, so a note built without setting them carries currency id 0 and an
        /// exchange rate of 0, not 1.
        /// </summary>
        public decimal ExchangeRate { get; set; }
        public decimal LatePayment { get; set; }
        public decimal TaxAmount { get; set; }
        public int SaleType { get; set; }
        public string WithheldTaxDate { get; set; }
        public decimal ThirdPartiesWithheldTax { get; set; }
        public decimal CollectedTax { get; set; }
        public decimal ThirdPartyIncomeTaxWithheld { get; set; }
        public decimal CollectedIsr { get; set; }
        public decimal SelectiveTax { get; set; }
        public decimal OtherTaxes { get; set; }
        public int UserId { get; set; }
        public string User { get; set; }
        public string EncfNumber { get; set; }
        /// <summary>
        /// EncfExpirationDate and EncfSignDate are DateTime and hold DateTime.MinValue until set.
        /// InvoiceNcfDate, VoucherDate and WithheldTaxDate are strings that start empty.
        /// </summary>
        public DateTime EncfExpirationDate { get; set; }
        public string EncfSecurityCode { get; set; }
        public string EncfUrl { get; set; }
        public DateTime EncfSignDate { get; set; }
        public int EncfModificationTypeId { get; set; }
        public List<CreditNoteDetail> Details { get; set; }
    }
}
