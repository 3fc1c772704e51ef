/*
 * Holds one layaway: header data, customer and payment fields, its item lines, and the payment
 * documents being applied to it. The constructor gives most strings an empty value and most
 * amounts zero, and creates empty Details and PaymentDocuments collections. PendingAmount,
 * AmountToApply and NewBalance are computed on each read from Amount, AppliedAmount and the
 * documents' AmountToApply. Because none of them are stored, they stay current as documents are
 * added, removed or edited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Entities.POS
{
    public class Layaway
    {
        /// <summary>
        /// Strings assigned here start empty rather than null. Strings not assigned here stay null:
        /// CurrencyName, CustomerIdCard, User, DateAndTime, ChequeBank, CustomerRnc, OrderCode,
        /// Destination, Wholesale, CashierCode, CashboxCode and LayawayCostCenterCode. Currency
        /// also stays null, and Date starts at DateTime.MinValue.
        /// </summary>
        public Layaway()
        {
            LayawayCode = string.Empty;
            LayawayId = 0;
            NoteOne = string.Empty;
            NoteTwo = string.Empty;
            CashAmount = 0M;
            CardAmount = 0M;
            CardNumber = string.Empty;
            CardType = string.Empty;
            CardTypeName = string.Empty;
            CardBankCode = string.Empty;
            CardBankName = string.Empty;
            AdvancePaymentAmount = 0M;
            AdvancePaymentCode = string.Empty;
            AdvancePaymentId = 0;
            AppliedAmount = 0M;
            CurrencyId = 0;
            CurrencyRate = 0M;
            CashierName = string.Empty;
            CompanyCode = string.Empty;
            TransactionCode = string.Empty;
            CustomerCode = string.Empty;
            CustomerName = string.Empty;
            LayawayType = string.Empty;
            TaxAmount = 0M;
            Date = DateTime.MinValue;
            CustomerAddress = string.Empty;
            CustomerCity = string.Empty;
            CustomerPhone = string.Empty;
            GrossAmount = 0M;
            DiscountAmount = 0M;
            TaxPercent = 0M;
            DiscountPercent = 0M;
            Amount = 0M;
            Balance = 0M;
            Conditions = 0;
            CostCenterCode = string.Empty;
            SellerCode = string.Empty;
            Price = string.Empty;
            Status = string.Empty;
            NcfType = string.Empty;
            Ncf = string.Empty;
            Customer = null;
            Seller = null;
            AdvancePayment = null;
            Details = new List<LayawayDetail>();
            // BindingList raises list-change notifications, so controls bound to PaymentDocuments
            // see rows being added or removed.
            PaymentDocuments = new BindingList<PaymentDocument>();
        }

        public string LayawayCode { get; set; }
        public int LayawayId { get; set; }
        public string NoteOne { get; set; }
        public string NoteTwo { get; set; }
        public decimal CashAmount { get; set; }
        public decimal CardAmount { get; set; }
        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string CardTypeName { get; set; }
        public string CardBankCode { get; set; }
        public string CardBankName { get; set; }
        public decimal AdvancePaymentAmount { get; set; }
        public string AdvancePaymentCode { get; set; }
        public int AdvancePaymentId { get; set; }
        public decimal AppliedAmount { get; set; }
        public int CurrencyId { get; set; }
        public decimal CurrencyRate { get; set; }
        public string CurrencyName { get; set; }
        public Currency Currency { get; set; }
        public Customer Customer { get; set; }
        public Seller Seller { get; set; }
        public AdvancePayment AdvancePayment { get; set; }
        public string CashierName { get; set; }
        public string CompanyCode { get; set; }
        public string TransactionCode { get; set; }
        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string LayawayType { get; set; }
        public decimal TaxAmount { get; set; }
        public DateTime Date { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerPhone { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal TaxPercent { get; set; }
        public decimal DiscountPercent { get; set; }
        public decimal Amount { get; set; }
        public decimal Balance { get; set; }
        public double Conditions { get; set; }
        public string CostCenterCode { get; set; }
        public string SellerCode { get; set; }
        public string Price { get; set; }
        public string Status { get; set; }
        public decimal ChequeAmount { get; set; }
        public string CustomerIdCard { get; set; }
        public string User { get; set; }
        public string DateAndTime { get; set; }
        public string ChequeBank { get; set; }
        public string CustomerRnc { get; set; }
        public string Ncf { get; set; }
        public string NcfType { get; set; }
        public int LoyaltyCardCode { get; set; }
        public string OrderCode { get; set; }
        public string Destination { get; set; }
        public string Wholesale { get; set; }
        public bool Authorized { get; set; }
        public bool Confirmed { get; set; }
        public string CashierCode { get; set; }
        public string CashboxCode { get; set; }
        public string LayawayCostCenterCode { get; set; }
        public List<LayawayDetail> Details { get; set; }
        public BindingList<PaymentDocument> PaymentDocuments { get; set; }

        /// <summary>
        /// The part of Amount not yet covered by earlier applications. For example, Amount 500 with
        /// AppliedAmount 200 gives 300.
        /// </summary>
        public decimal PendingAmount => Amount - AppliedAmount;

        /// <summary>
        /// Sums each document's AmountToApply. A null PaymentDocuments gives 0, and so does an
        /// empty list.
        /// </summary>
        public decimal AmountToApply =>
            PaymentDocuments?.Sum(d => d.AmountToApply) ?? 0;

        /// <summary>
        /// Continuing the example, documents applying 100 and 50 make AmountToApply 150 and
        /// NewBalance 150. A negative result means more is being applied than is pending; nothing
        /// here prevents that.
        /// </summary>
        public decimal NewBalance => PendingAmount - AmountToApply;
    }
}
