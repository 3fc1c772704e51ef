/*
 * Carries an advance-payment receipt: company, cashbox, user, customer, per-method amounts,
 * layaway and gift-card data. Each of the three constructors sets TransactionCode to "RA" and
 * gives every field a value. The default one uses empty strings, zeros and the current time. One
 * copies from a temporary invoice and its layaway, and one from an invoice plus a gift card. The
 * computed flags at the end read TransactionCode, GiftCardCode, GiftCardId and GiftCardStatus, so
 * those must be non-null when the flags are read.
 */
using System;
using System.Collections.Generic;

namespace Entities.POS
{
    public class AdvancePayment
    {
        /// <summary>
        /// Every string starts empty and every amount at zero, so a blank receipt can be built and
        /// later filled without null checks on those fields.
        /// </summary>
        public AdvancePayment()
        {
            CompanyCode = string.Empty;
            TransactionCode = "RA";
            CashboxBalancingSequence = 0;
            CurrencyId = 0;
            CurrencyRate = 0.0M;
            DocumentDate = DateTime.Now;
            CustomerCode = string.Empty;
            CustomerName = string.Empty;
            CustomerAddress = string.Empty;
            CustomerPhones = string.Empty;
            CashboxCode = string.Empty;
            CostCenterCode = string.Empty;
            UserId = 0;
            UserLogin = string.Empty;
            CashierCode = string.Empty;
            DocumentCode = string.Empty;
            DocumentId = 0;
            Amount = 0.0M;
            CashAmount = 0.0M;
            CardAmount = 0.0M;
            Balance = 0.0M;
            CardNumber = string.Empty;
            CardBankCode = string.Empty;
            Note1 = string.Empty;
            Note2 = string.Empty;
            ChequeAmount = 0.0M;
            OthersAmount = 0.0M;
            CollectorCode = string.Empty;
            CollectorName = string.Empty;
            ChequeNumber = string.Empty;
            ChequeBankCode = string.Empty;
            ChequeAccount = string.Empty;
            CardAccount = string.Empty;
            Reference = string.Empty;
            OthersAmountNote = string.Empty;
            DepartmentCode = string.Empty;
            CashboxName = string.Empty;
            CashierName = string.Empty;
            LayawayCode = string.Empty;
            LayawayNewBalance = 0.0M;
            GiftCardCode = string.Empty;
            GiftCardId = 0;
            GiftCardStatus = string.Empty;
            // Each constructor creates this list, so PaymentDocuments is never null right after
            // construction.
            PaymentDocuments = new List<PaymentDocument>();
        }

        /// <summary>
        /// The invoice, invoice.Layaway and Layaway.Customer must all be non-null, or a
        /// NullReferenceException is thrown. Only CustomerCode, CardNumber and CardBankCode fall
        /// back to empty; the other copied strings keep whatever null they have.
        /// </summary>
        public AdvancePayment(InvoiceHeaderTemporary invoice)
        {
            CompanyCode = invoice.CompanyCode;
            TransactionCode = "RA";
            CashboxBalancingSequence = invoice.CashboxBalancingSequence;
            CurrencyId = invoice.CurrencyId;
            CurrencyRate = invoice.CurrencyRate;
            DocumentDate = invoice.Date;
            CustomerCode = invoice.Layaway.Customer.CustomerCode ?? string.Empty;
            CustomerName = invoice.Layaway.Customer.Name;
            CustomerAddress = invoice.Layaway.Customer.Address;
            CustomerPhones = invoice.Layaway.Customer.Phones;
            CashboxCode = invoice.CashboxCode;
            CostCenterCode = invoice.CostCenterCode;
            UserId = invoice.UserId;
            UserLogin = invoice.User;
            CashierCode = invoice.CashierCode;
            // The document code, document ID and amount come from the layaway's advance-payment
            // fields, not from the invoice itself.
            DocumentCode = invoice.Layaway.AdvancePaymentCode;
            DocumentId = invoice.Layaway.AdvancePaymentId;
            Amount = invoice.Layaway.AdvancePaymentAmount;
            CashAmount = invoice.Layaway.CashAmount;
            CardAmount = invoice.Layaway.CardAmount;
            // A layaway receipt starts with a zero balance. The gift-card constructor instead
            // starts the balance at the full amount.
            Balance = 0.0M;
            CardNumber = invoice.Layaway.CardNumber ?? string.Empty;
            CardBankCode = invoice.Layaway.CardBankCode ?? string.Empty;
            Note1 = invoice.Layaway.NoteOne;
            Note2 = invoice.Layaway.NoteTwo;
            LayawayCode = invoice.Layaway.LayawayCode;
            ChequeAmount = 0.0M;
            OthersAmount = 0.0M;
            LayawayNewBalance = 0.0M;
            CollectorCode = string.Empty;
            CollectorName = string.Empty;
            ChequeNumber = string.Empty;
            ChequeBankCode = string.Empty;
            ChequeAccount = string.Empty;
            CardAccount = string.Empty;
            Reference = string.Empty;
            OthersAmountNote = string.Empty;
            DepartmentCode = string.Empty;
            CashboxName = string.Empty;
            CashierName = string.Empty;
            GiftCardCode = string.Empty;
            GiftCardId = 0;
            GiftCardStatus = string.Empty;
            PaymentDocuments = new List<PaymentDocument>();
        }

        /// <summary>
        /// The customer data comes from the gift card alone. invoice.Layaway is never read here, so
        /// this overload works for invoices without a layaway, but giftCard must be non-null.
        /// </summary>
        public AdvancePayment(InvoiceHeaderTemporary invoice, GiftCard giftCard)
        {
            CompanyCode = invoice.CompanyCode;
            TransactionCode = "RA";
            CashboxBalancingSequence = invoice.CashboxBalancingSequence;
            CurrencyId = invoice.CurrencyId;
            CurrencyRate = invoice.CurrencyRate;
            DocumentDate = invoice.Date;
            CashboxCode = invoice.CashboxCode;
            CostCenterCode = invoice.CostCenterCode;
            UserId = invoice.UserId;
            UserLogin = invoice.User;
            CashierCode = invoice.CashierCode;
            // A null or whitespace addressee gives "Certificado de regalo". For example, "  "
            // trims to empty and is replaced. A real addressee is stored untrimmed.
            CustomerName = string.IsNullOrEmpty(giftCard.Addressee?.Trim()) ? "Certificado de regalo" : giftCard.Addressee;
            Amount = giftCard.Amount;
            // The balance starts equal to the amount, for example 500 and 500, which marks a card
            // with nothing spent yet.
            Balance = giftCard.Amount;
            GiftCardCode = giftCard.GiftCardCode;
            GiftCardId = giftCard.GiftCardId;
            GiftCardStatus = giftCard.GiftCardStatus;
            CustomerCode = string.Empty;
            CustomerAddress = string.Empty;
            CustomerPhones = string.Empty;
            CashAmount = 0.0M;
            CardAmount = 0.0M;
            CardNumber = string.Empty;
            CardBankCode = string.Empty;
            LayawayCode = string.Empty;
            Note1 = string.Empty;
            Note2 = string.Empty;
            DocumentCode = string.Empty;
            DocumentId = 0;
            ChequeAmount = 0.0M;
            OthersAmount = 0.0M;
            LayawayNewBalance = 0.0M;
            CollectorCode = string.Empty;
            CollectorName = string.Empty;
            ChequeNumber = string.Empty;
            ChequeBankCode = string.Empty;
            ChequeAccount = string.Empty;
            CardAccount = string.Empty;
            Reference = string.Empty;
            OthersAmountNote = string.Empty;
            DepartmentCode = string.Empty;
            CashboxName = string.Empty;
            CashierName = string.Empty;
            PaymentDocuments = new List<PaymentDocument>();
        }

        public string CompanyCode { get; set; }
        public string TransactionCode { get; set; }
        public string DocumentCode { get; set; }
        public int DocumentId { get; set; }
        public decimal Amount { get; set; }
        public decimal CashAmount { get; set; }
        public decimal ChequeAmount { get; set; }
        public decimal CardAmount { get; set; }
        public decimal OthersAmount { get; set; }
        public decimal Balance { get; set; }
        public string ChequeNumber { get; set; }
        public string ChequeBankCode { get; set; }
        public string ChequeAccount { get; set; }
        public string CardNumber { get; set; }
        public string CardBankCode { get; set; }
        public string CardAccount { get; set; }
        public string OthersAmountNote { get; set; }
        /// <summary>
        /// The balancing sequence is a double, copied as-is from the invoice.
        /// </summary>
        public double CashboxBalancingSequence { get; set; }
        public int CurrencyId { get; set; }
        public decimal CurrencyRate { get; set; }
        public DateTime DocumentDate { get; set; }
        public string CollectorCode { get; set; }
        public string CollectorName { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerPhones { get; set; }
        public string Note1 { get; set; }
        public string Note2 { get; set; }
        public string CashboxCode { get; set; }
        public string CashboxName { get; set; }
        public string CostCenterCode { get; set; }
        public int UserId { get; set; }
        public string UserLogin { get; set; }
        public string CashierCode { get; set; }
        public string CashierName { get; set; }
        public string Reference { get; set; }
        public string DepartmentCode { get; set; }
        /// <summary>
        /// All three constructors set "RA", so this is false until a caller sets TransactionCode to
        /// "BA". The comparison is case-sensitive, and a null TransactionCode throws.
        /// </summary>
        public bool IsReturnBonusPayment { get { return TransactionCode.Equals("BA"); } }
        public List<PaymentDocument> PaymentDocuments { get; set; }
        public string LayawayCode { get; set; }
        public decimal LayawayNewBalance { get; set; }
        public string GiftCardCode { get; set; }
        public int GiftCardId { get; set; }
        public string GiftCardStatus { get; set; }
        /// <summary>
        /// Either a positive ID or a non-empty code is enough. A receipt from the default
        /// constructor reports false.
        /// </summary>
        public bool IsGiftCard { get { return GiftCardId > 0 || !string.IsNullOrEmpty(GiftCardCode); } }
        /// <summary>
        /// This is true only for exactly "A", case-sensitive. It throws when GiftCardStatus is
        /// null, which the gift-card constructor can leave in place when the card's status is null.
        /// </summary>
        public bool IsGiftCardActive { get { return GiftCardStatus.Equals("A"); } }
    }
}
