/*
 * Represents one invoice on a customer account: identifying codes, numbers and fiscal number, the
 * customer, the gross, tax, discount and total amounts with the outstanding balance, conditions,
 * issue and expiry dates, and cost center. InvoiceType here is a string, unlike the int
 * InvoiceType of IInvoicePaymentSource, so the two are not interchangeable. All amounts are
 * decimal.
 */
using System;

namespace Entities.POS
{
    public class ReceivableInvoice
    {
        public string CompanyCode { get; set; }
        public string InvoiceType { get; set; }
        public string InvoiceNumber { get; set; }
        public string InvoiceCode { get; set; }
        public string PromissoryNote { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal Amount { get; set; }
        public decimal BalanceAmount { get; set; }
        public decimal InvoiceConditions { get; set; }
        public DateTime Date { get; set; }
        public DateTime ExpirationDate { get; set; }
        public string InvoiceSystem { get; set; }
        public string CostCenterCode { get; set; }
        public decimal GrossAmountTotal { get; set; }
        public decimal NetAmountTotal { get; set; }
        public decimal CapitalAmount { get; set; }
        public decimal FuturisticAmount { get; set; }
        public string Note { get; set; }
        public string InvoiceNcf { get; set; }

    }
}
