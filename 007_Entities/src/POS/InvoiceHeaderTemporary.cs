/*
 * Holds an invoice while it is built or edited at a point of sale: header data, the list of lines,
 * the card, cheque and transfer payment entries, and the totals derived from them. An instance
 * starts empty, or is loaded from a saved Invoice or from a Layaway; each load copies fields,
 * rebuilds payment entries through the same Add*Payment methods used later, wraps every line, and
 * ends with Recalculate. Recalculate is the hub: it re-totals every line, rebuilds card, cheque
 * and transfer sums from PaymentDetails, can convert amounts to another currency, and sets the
 * amount still owed. Cash, bonus, document and advance amounts live only in header properties.
 * AddDetail, DeleteDetail(s) and SetNcfType recalculate on their own, while AddDetails without its
 * flag, SetGlobalDiscount, ClearAll and the payment add and remove methods leave totals stale
 * until Recalculate or SetDifferenceAmount runs.
 */
using Entities.Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Entities.POS
{
    /// <summary>
    /// Implements IInvoicePaymentSource. All state is kept in public properties, so callers can
    /// read and set any total directly, including values Recalculate will later overwrite.
    /// </summary>
    public class InvoiceHeaderTemporary : IInvoicePaymentSource
    {
        /// <summary>
        /// Zeroes every amount and creates empty collections so Recalculate and the payment methods
        /// can iterate without null checks. Tickets and Currency stay null; TicketsCount treats a
        /// null Tickets as zero.
        /// </summary>
        public InvoiceHeaderTemporary()
        {
            GrossAmount = TaxAmount = DiscountAmount = Amount = DifferenceAmount = CashAmount = CardAmount = CardAmountCollected = ChequeAmount = BankTransferAmount = BonusAmount = BussinessBonusAmount = AdvancePaymentAmount = TotalCost = ExpenseOne = ExpenseTwo = decimal.Zero;

            // Assigned through the property so InvoiceTypeDescription is filled in the same step.
            InvoiceType = (int)Constants.InvoiceType.Cash;

            Details = new BindingList<InvoiceDetailTemporary>();
            PaymentDocuments = new List<PaymentDocument>();
            PaymentDetails = new List<PaymentDetail>();
            Vouchers = new List<Vouchers>();
            Currencies = new List<Currency>();
        }

        /// <summary>
        /// Loads a saved invoice. It copies the header fields, rebuilds payment entries from the
        /// single set of card, cheque and transfer fields stored on the invoice, wraps each line,
        /// and finishes with Recalculate, converting only when a different destination currency is
        /// given.
        /// </summary>
        public InvoiceHeaderTemporary(Invoice invoice, Currency destinationCurrency = null)
        {
            InvoiceCategory = invoice.InvoiceCategory;
            CompanyCode = invoice.CompanyCode;
            InvoiceCode = invoice.InvoiceCode;
            CustomerCode = invoice.CustomerCode;
            CustomerName = invoice.CustomerName;
            // A blank type falls back to 1, which the InvoiceType setter describes as a credit
            // invoice. A non-numeric value makes Convert.ToInt32 throw FormatException.
            InvoiceType = !string.IsNullOrEmpty(invoice.InvoiceType.Trim()) ? Convert.ToInt32(invoice.InvoiceType.Trim()) : Convert.ToInt32("1");
            CustomerAddress = invoice.CustomerAddress;
            CustomerCity = invoice.CustomerCity;
            CustomerPhone = invoice.CustomerPhone;
            Date = invoice.Date;
            TaxAmount = invoice.TaxAmount;
            GrossAmount = invoice.GrossAmount;
            DiscountAmount = invoice.DiscountAmount;
            TaxPercent = invoice.TaxPercent;
            DiscountPercent = invoice.DiscountPercent;
            // The global discount is seeded from the invoice's discount percent, so lines added
            // later through AddDetail or AddDetails receive it.
            GlobalDiscountPercent = invoice.DiscountPercent;
            Amount = invoice.Amount;
            Conditions = invoice.Conditions;
            AdvancePaymentAmount = invoice.AdvancePaymentAmount;
            CashAmount = invoice.CashAmount;
            CardAmount = invoice.CardAmount;
            ChequeAmount = invoice.ChequeAmount;
            ExpenseOne = invoice.ExpenseOne;
            ExpenseTwo = invoice.ExpenseTwo;
            CustomerIdCard = invoice.CustomerIdCard;
            GroupCode = invoice.GroupCode;
            Tip = invoice.Tip;
            User = invoice.User;
            // Replaces the "dd-MM-yyyy" text that the Date setter produced above with the
            // invoice's stored date-and-time text; Date itself is unchanged.
            InvoiceDate = invoice.DateAndTime;
            CardNumber = invoice.CardNumber;
            CardType = invoice.CardType;
            CardBankCode = invoice.CardBank;
            ChequeNumber = invoice.ChequeNumber;
            ChequeBankCode = invoice.ChequeBank;
            Rnc = invoice.CustomerRnc;
            CashierCode = invoice.CashierCode;
            CashboxCode = invoice.CashboxCode;
            CashboxBalancingSequence = invoice.CashboxBalancingSequence;
            SocialReason = invoice.SocialReason;
            LoyaltyCardId = invoice.LoyaltyCardCode;
            CostCenterCode = invoice.CostCenterCode;
            SellerCode = invoice.SellerCode;
            SellerName = invoice.SellerName;
            YesNo = invoice.YesNo;
            LayawayCode = invoice.LayawayCode;
            NoteOne = invoice.NoteOne;
            NoteTwo = invoice.NoteTwo;
            OrderCode = invoice.OrderCode;
            OrderCostCenterCode = invoice.OrderCostCenterCode;
            OrderSequence = invoice.OrderSequence;
            QuotationCode = invoice.QuotationCode;
            QuotationCostCenterCode = invoice.QuotationCostCenterCode;
            QuotationSequence = invoice.QuotationSequence;
            // BonusAmount, BussinessBonusAmount, DocumentsAmount and AdvancePaymentAmount are all
            // set before AddCashPayment runs below, so they are already deducted from the pending
            // total that caps cash.
            BonusAmount = invoice.Bonus;
            InvoiceId = invoice.InvoiceId;
            BussinessBonusAmount = invoice.BussinessBonusAmount;
            DocumentsAmount = invoice.DocumentsAmount;
            PaidWithCashAmount = invoice.PaidWithCashAmount;
            AccumulatedPoints = invoice.AccumulatedPoints;
            AvailableBonus = invoice.AvailableBonus;
            InvoiceEarnedPoints = invoice.InvoiceEarnedPoints;
            AvailablePoints = invoice.AvailablePoints;
            Tickets = invoice.Tickets;
            Vouchers = invoice.Vouchers;

            NCF = invoice.Ncf;
            NCFTypeId = Convert.ToInt32(invoice.NcfType);
            NCFTypeCode = invoice.NcfTypeCode;
            NcfMessage = invoice.NcfTypeMessage;
            NCFExpirationDate = invoice.NCFExpirationDate;

            EncfNumber = invoice.EncfNumber;
            // A missing electronic expiry or sign date becomes DateTime.MinValue, because these
            // properties are not nullable.
            EncfExpirationDate = invoice.EncfExpirationDate ?? DateTime.MinValue;
            EncfSecurityCode = invoice.EncfSecurityCode;
            EncfUrl = invoice.EncfUrl;
            EncfSignDate = invoice.EncfSignDate ?? DateTime.MinValue;
            EncfModificationTypeId = invoice.EncfModificationTypeId;

            // When an electronic number is present, its expiry replaces the NCF expiry copied
            // above.
            if (!string.IsNullOrEmpty(invoice.EncfNumber))
                NCFExpirationDate = invoice.EncfExpirationDate ?? DateTime.MinValue;

            BankTransferAmount = invoice.BankTransferAmount;
            BankTransferReference = invoice.BankTransferReference;
            BankTransferAccount = invoice.BankTransferAccount;
            // The invoice carries no bank name for the transfer, so the name starts empty.
            BankTransferBankName = string.Empty;

            // The list must exist before AddCashPayment, which iterates it, and before the card,
            // cheque and transfer calls below append to it.
            PaymentDetails = new List<PaymentDetail>();

            // Cash is added while PaymentDetails is still empty, so its cap deducts only the
            // header-held amounts. Example: Amount 100, advance 30, cash 80 gives pending 70,
            // CashAmount 70 and PaidWithCashAmount 80.
            if (invoice.CashAmount > decimal.Zero)
                AddCashPayment(invoice.CashAmount);

            if (invoice.CardAmount > decimal.Zero)
                AddCardPayment(new PaymentDetail("TC", invoice.CardNumber, invoice.CardAmount, invoice.CardBank, "", "", invoice.CardType, "", "", "", decimal.Zero, "", false));

            if (invoice.ChequeAmount > decimal.Zero)
                AddChequePayment(new PaymentDetail("CH", invoice.ChequeNumber, invoice.ChequeAmount, null, null, "", "", "", invoice.ChequeBank, decimal.Zero, ""));

            if (invoice.BussinessBonusAmount > decimal.Zero)
                AddBussinessBonusPayment(invoice.BussinessBonusAmount);

            if (invoice.BankTransferAmount > decimal.Zero)
                AddBankTransferPayment(new PaymentDetail("TB", invoice.BankTransferAmount, invoice.BankTransferReference, invoice.BankTransferAccount, ""));

            Details = new BindingList<InvoiceDetailTemporary>();

            foreach (InvoiceDetail detail in invoice.Details)
            {
                // Each saved line is wrapped; the header totals are rebuilt from these wrappers by
                // Recalculate at the end of the constructor.
                Details.Add(new InvoiceDetailTemporary(detail));
            }

            PaymentDocuments = new List<PaymentDocument>();
            Currencies = invoice.Currencies;
            TotalCost = invoice.TotalCost;

            CurrencyId = invoice.CurrencyId;
            CurrencyRate = invoice.CurrencyRate;
            CurrencyName = invoice.CurrencyName;
            Currency = invoice.Currency;

            // Conversion happens only when both currencies are known and their ids differ;
            // otherwise the totals are re-summed without conversion. Example: source Rate 50 and
            // destination Rate 1 turn a cash amount of 10 into 10 × 50 / 1 = 500.
            if (Currency != null && destinationCurrency != null && Currency.CurrencyId != destinationCurrency.CurrencyId)
            {
                Recalculate(destinationCurrency);
            }
            else
            {
                Recalculate();
            }
        }

        /// <summary>
        /// Loads a layaway as a cash invoice. String fields are trimmed, with an empty string used
        /// when the source is null. The layaway's applied amount becomes the advance payment, and
        /// its payment documents are copied into a new list.
        /// </summary>
        public InvoiceHeaderTemporary(Layaway layaway, Currency destinationCurrency)
        {
            InvoiceType = (int)Constants.InvoiceType.Cash;
            CompanyCode = layaway.CompanyCode?.Trim() ?? string.Empty;
            InvoiceCode = string.Empty;
            CustomerCode = layaway.CustomerCode?.Trim() ?? string.Empty;
            CustomerName = layaway.CustomerName?.Trim() ?? string.Empty;
            CustomerAddress = layaway.CustomerAddress?.Trim() ?? string.Empty;
            CustomerCity = layaway.CustomerCity?.Trim() ?? string.Empty;
            CustomerPhone = layaway.CustomerPhone?.Trim() ?? string.Empty;
            Date = layaway.Date;
            TaxAmount = layaway.TaxAmount;
            GrossAmount = layaway.GrossAmount;
            DiscountAmount = layaway.DiscountAmount;
            TaxPercent = layaway.TaxPercent;
            DiscountPercent = layaway.DiscountPercent;
            GlobalDiscountPercent = layaway.DiscountPercent;
            Amount = layaway.Amount;
            Conditions = layaway.Conditions;
            CashAmount = layaway.CashAmount;
            CardAmount = layaway.CardAmount;
            ChequeAmount = layaway.ChequeAmount;
            CustomerIdCard = layaway.CustomerIdCard?.Trim() ?? string.Empty;
            User = layaway.User?.Trim() ?? string.Empty;
            InvoiceDate = layaway.DateAndTime?.Trim() ?? string.Empty;
            CardNumber = layaway.CardNumber?.Trim() ?? string.Empty;
            CardType = layaway.CardType?.Trim() ?? string.Empty;
            CardBankCode = layaway.CardBankCode?.Trim() ?? string.Empty;
            ChequeBankCode = layaway.ChequeBank?.Trim() ?? string.Empty;
            Rnc = layaway.CustomerRnc?.Trim() ?? string.Empty;
            CashierCode = layaway.CashierCode?.Trim() ?? string.Empty;
            CashboxCode = layaway.CashboxCode?.Trim() ?? string.Empty;
            LoyaltyCardId = layaway.LoyaltyCardCode;
            CostCenterCode = layaway.CostCenterCode?.Trim() ?? string.Empty;
            SellerCode = layaway.SellerCode?.Trim() ?? string.Empty;
            NoteOne = layaway.NoteOne?.Trim() ?? string.Empty;
            NoteTwo = layaway.NoteTwo?.Trim() ?? string.Empty;
            LayawayCode = layaway.LayawayCode?.Trim() ?? string.Empty;
            LayawayCostCenterCode = layaway.LayawayCostCenterCode?.Trim() ?? string.Empty;
            LayawayId = layaway.LayawayId;
            // A blank layaway type defaults to "1".
            LayawayType = !string.IsNullOrEmpty(layaway.LayawayType.Trim()) ? layaway.LayawayType.Trim() : "1";

            NCF = layaway.Ncf?.Trim() ?? string.Empty;
            NCFTypeId = Convert.ToInt32(layaway.NcfType);
            // Set before AddCashPayment so the applied amount reduces the cash cap.
            // AddAdvancePayment below stores the same value again, rounded to two places.
            AdvancePaymentAmount = layaway.AppliedAmount;

            // Vouchers and tickets are not carried over from the layaway; both start as empty
            // lists.
            Vouchers = new List<Vouchers>();
            Tickets = new List<Tickets>();

            PaymentDetails = new List<PaymentDetail>();

            if (layaway.CashAmount > decimal.Zero)
                AddCashPayment(layaway.CashAmount);

            if (layaway.CardAmount > decimal.Zero)
                AddCardPayment(new PaymentDetail("TC", layaway.CardNumber, layaway.CardAmount, layaway.CardBankCode, "", "", layaway.CardType, "", "", "", decimal.Zero, "", false));

            if (layaway.AppliedAmount > decimal.Zero)
                AddAdvancePayment(layaway.AppliedAmount);

            Details = new BindingList<InvoiceDetailTemporary>();

            foreach (LayawayDetail detail in layaway.Details)
            {
                Details.Add(new InvoiceDetailTemporary(detail));
            }

            // ToList builds a new list, so a later Clear or Remove on PaymentDocuments does not
            // change the layaway's own collection.
            PaymentDocuments = layaway.PaymentDocuments.ToList();

            CurrencyId = layaway.CurrencyId;
            CurrencyRate = layaway.CurrencyRate;
            CurrencyName = layaway.CurrencyName;
            Currency = layaway.Currency;

            if (Currency != null && destinationCurrency != null && Currency.CurrencyId != destinationCurrency.CurrencyId)
            {
                Recalculate(destinationCurrency);
            }
            else
            {
                Recalculate();
            }
        }

        public string CompanyCode { get; set; }
        public string CostCenterCode { get; set; }
        public int UserId { get; set; }
        public string User { get; set; }
        public string CashierCode { get; set; }
        public string CashierName { get; set; }
        public string SellerCode { get; set; }
        public string SellerName { get; set; }

        /// <summary>
        /// Returns an empty string for a null code and at most the first three characters
        /// otherwise: "ABCDE" gives "ABC", "AB" stays "AB".
        /// </summary>
        public string GetSellerCode()
        {
            if (SellerCode == null)
            {
                return string.Empty;
            }

            return SellerCode.Length > 3 ? SellerCode.Substring(0, 3) : SellerCode;
        }

        public string CashboxCode { get; set; }
        public double CashboxBalancingSequence { get; set; }

        public string InvoiceCategory { get; set; }
        public string InvoiceCode { get; set; }
        public string InvoiceDate { get; set; }
        /// <summary>
        /// Backing store for Date, kept separate so the Date setter can also refresh InvoiceDate.
        /// </summary>
        private DateTime DateTemp { get; set; }
        /// <summary>
        /// Setting Date rewrites InvoiceDate as "dd-MM-yyyy". Assigning InvoiceDate afterwards
        /// replaces that text without touching Date, so the two values can differ.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return DateTemp;
            }
            set
            {
                DateTemp = value;
                InvoiceDate = value.ToString("dd-MM-yyyy");
            }
        }
        public DateTime FinalDateTime { get; set; }
        /// <summary>
        /// Backing field for InvoiceType, kept separate so the setter can also refresh the
        /// description.
        /// </summary>
        private int InvoiceTypeTemp;
        /// <summary>
        /// The setter also sets the description: exactly 1 gives the credit text, and any other
        /// value gives the cash text.
        /// </summary>
        public int InvoiceType
        {
            get
            {
                return InvoiceTypeTemp;
            }
            set
            {
                InvoiceTypeTemp = value;
                InvoiceTypeDescription = value.Equals(1) ? "FACTURA A CREDITO" : "FACTURA DE CONTADO";
            }
        }
        public string InvoiceTypeDescription { get; set; }
        /// <summary>
        /// Always computed from Details.Count; anything assigned to it is discarded.
        /// </summary>
        public int Items { get { return Details.Count; } set { } }
        public decimal GrossAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal Amount { get; set; }
        public decimal DifferenceAmount { get; set; }
        public decimal PaidWithCashAmount { get; set; }
        /// <summary>
        /// Sum of the eight payment amounts. It is written only by Recalculate and
        /// SetDifferenceAmount, and zeroed by ClearPayments.
        /// </summary>
        public decimal PaymentsAmount { get; set; }
        public decimal FreightAmount { get; set; }

        public decimal CashAmount { get; set; }
        public decimal ChequeAmount { get; set; }
        public decimal BonusAmount { get; set; }
        public decimal BussinessBonusAmount { get; set; }
        public decimal AdvancePaymentAmount { get; set; }
        public decimal DocumentsAmount { get; set; }

        public decimal CardAmount { get; set; }
        public decimal CardAmountCollected { get; set; }
        public string CardAmountCollectedSymbol { get; set; }

        /// <summary>
        /// True when the eight payment amounts add up to more than zero. PaidWithCashAmount, the
        /// full cash handed over, is not part of the sum.
        /// </summary>
        public bool IsPaymentApplied
        {
            get
            {
                return this.CashAmount + this.CardAmount + this.ChequeAmount + this.BonusAmount + this.BussinessBonusAmount + this.DocumentsAmount + this.AdvancePaymentAmount + this.BankTransferAmount > 0;
            }
        }

        public string CustomerCode { get; set; }
        public string CustomerName { get; set; }
        public string CustomerDocument { get; set; }
        public decimal CustomerDiscountPercent { get; set; }
        public string CustomerAddress { get; set; }
        public string CustomerCity { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerIdCard { get; set; }
        public string CustomerEmail { get; set; }
        public int AuthorizationType { get; set; }

        /// <summary>
        /// A null or empty customer code means no customer is attached.
        /// </summary>
        public bool HasCustomer { get { return !string.IsNullOrEmpty(this.CustomerCode); } }

        public string SocialReason { get; set; }
        public string Rnc { get; set; }
        public bool NcfTypeSelected { get; set; }
        public string NcfMessage { get; set; }
        public int NCFTypeId { get; set; }
        public string NCFTypeCode { get; set; }
        public string NCF { get; set; }
        public DateTime NCFExpirationDate { get; set; }
        public int NcfSequence { get; set; }
        public int NcfSequenceId { get; set; }

        public decimal TaxPercent { get; set; }
        public decimal DiscountPercent { get; set; }

        public double Conditions { get; set; }

        public decimal ExpenseOne { get; set; }
        public decimal ExpenseTwo { get; set; }

        public string GroupCode { get; set; }
        public string Tip { get; set; }

        public string CardNumber { get; set; }
        public string CardType { get; set; }
        public string CardTypeName { get; set; }
        public string CardBankCode { get; set; }
        public string CardBankName { get; set; }
        public string ChequeNumber { get; set; }
        public string ChequeReference { get; set; }
        public string ChequeBankCode { get; set; }
        public string ChequeBankName { get; set; }

        public string YesNo { get; set; }
        public string NoteOne { get; set; }
        public string NoteTwo { get; set; }
        public string OrderCode { get; set; }
        public string OrderCostCenterCode { get; set; }
        public int OrderSequence { get; set; }
        /// <summary>
        /// The code is trimmed first, so a code of only spaces counts as not coming from an order.
        /// </summary>
        public bool FromOrder { get { return !string.IsNullOrEmpty(OrderCode?.Trim()); } }
        public string QuotationCode { get; set; }
        public string QuotationCostCenterCode { get; set; }
        public int QuotationSequence { get; set; }
        /// <summary>
        /// Same whitespace rule as FromOrder, applied to the quotation code.
        /// </summary>
        public bool FromQuotation { get { return !string.IsNullOrEmpty(QuotationCode?.Trim()); } }

        public string SocialReasonAndCustomerName { get; set; }
        public string RncAndCustomerIdCard { get; set; }

        public decimal GlobalDiscountPercent { get; set; }

        public int LoyaltyCardId { get; set; }
        public int AccumulatedPoints { get; set; }
        public decimal AvailablePoints { get; set; }
        public decimal AvailableBonus { get; set; }
        public int InvoiceEarnedPoints { get; set; }
        public decimal GrossAmountForPreferencialCustomer { get; set; }
        public decimal AmountForPreferencialCustomer { get; set; }

        public int InvoiceId { get; set; }

        public bool InvoiceOnHold { get; set; }
        public string InvoiceOnHoldCode { get; set; }
        public int PrintCopies { get; set; }

        /// <summary>
        /// A null Tickets list counts as zero; anything assigned to it is discarded.
        /// </summary>
        public int TicketsCount { get { return Tickets == null ? 0 : Tickets.Count; } set { } }

        /// <summary>
        /// A BindingList raises ListChanged events when lines are added or removed, which bound
        /// controls can observe.
        /// </summary>
        public BindingList<InvoiceDetailTemporary> Details { get; set; }
        public List<Tickets> Tickets { get; set; }
        public List<PaymentDocument> PaymentDocuments { get; set; }
        /// <summary>
        /// Holds card, cheque and transfer entries, told apart by DocumentType "TC", "CH" and "TB".
        /// Cash, bonus, document and advance amounts are not stored here.
        /// </summary>
        public List<PaymentDetail> PaymentDetails { get; set; }
        public List<Vouchers> Vouchers { get; set; }
        public List<Currency> Currencies { get; set; }

        /// <summary>
        /// Six subtotals filled by Recalculate from each line's pending gross and discount, split
        /// into taxed and untaxed groups.
        /// </summary>
        public decimal AmountWithTax { get; set; }
        public decimal AmountWithoutTax { get; set; }
        public decimal AmountWithGrossTax { get; set; }
        public decimal AmountWithoutGrossTax { get; set; }
        public decimal DiscountAmountWithTax { get; set; }
        public decimal DiscountAmountWithoutTax { get; set; }

        //ENCF
        public string EncfNumber { get; set; }
        public DateTime EncfExpirationDate { get; set; }
        public string EncfSecurityCode { get; set; }
        public string EncfUrl { get; set; }
        public DateTime EncfSignDate { get; set; }
        public int EncfModificationTypeId { get; set; }
        public int EncfSequence { get; set; }
        public int EncfSequenceId { get; set; }

        /// <summary>
        /// True only for a non-empty number that starts with an uppercase "E"; any other number is
        /// treated as not electronic.
        /// </summary>
        public bool IsEncf { get { return !string.IsNullOrEmpty(EncfNumber) && EncfNumber.StartsWith("E"); } }

        public Layaway Layaway { get; set; }

        public string ExpressSalePrice { get; set; }

        public string LayawayCode { get; set; }
        public string LayawayCostCenterCode { get; set; }
        public int LayawayId { get; set; }
        public string LayawayType { get; set; }
        /// <summary>
        /// Same whitespace rule as FromOrder, applied to the layaway code.
        /// </summary>
        public bool FromLayaway { get { return !string.IsNullOrEmpty(LayawayCode?.Trim()); } }

        #region Transfer Payment

        public decimal BankTransferAmount { get; set; }
        public string BankTransferReference { get; set; }
        public string BankTransferAccount { get; set; }
        public string BankTransferBankName { get; set; }

        #endregion

        /// <summary>
        /// Adds GiftCardQuantity over gift-card lines only. The result is 0 when there are no such
        /// lines or Details is null.
        /// </summary>
        public int GiftCardQuantity => IsGiftCardSale ? Details?.Where(d => d.IsGiftCard).Sum(d => d.GiftCardQuantity) ?? 0 : 0;

        public bool IsGiftCardSale => Details?.Any(d => d.IsGiftCard) ?? false;
        /// <summary>
        /// IsGiftCardSale and IsNormalSale can both be true when one sale mixes gift cards and
        /// ordinary items.
        /// </summary>
        public bool IsNormalSale => Details?.Any(d => !d.IsGiftCard) ?? false;

        public decimal TotalCost { get; set; }
        public int CurrencyId { get; set; }
        public decimal CurrencyRate { get; set; }
        public string CurrencyName { get; set; }
        public Currency Currency { get; set; }

        public bool HasEbtProduct => Details?.Any(d => d.EbtEligible) ?? false;
        public bool HasWicProduct => Details?.Any(d => d.WicEligible) ?? false;

        #region Methods to work with header and details together

        /// <summary>
        /// Rebuilds every total from the lines and payment entries. When destinationCurrency is
        /// given, amounts are converted from Currency to it and the invoice switches to that
        /// currency at the end.
        /// </summary>
        public void Recalculate(Currency destinationCurrency = null)
        {
            // Zeroes the totals rebuilt below. CashAmount, PaidWithCashAmount, BonusAmount,
            // BussinessBonusAmount, DocumentsAmount and AdvancePaymentAmount are kept, because
            // they exist only on the header and cannot be rebuilt.
            GrossAmount = TaxAmount = DiscountAmount = Amount = DifferenceAmount = CardAmount = CardAmountCollected = ChequeAmount = BankTransferAmount = ExpenseOne = ExpenseTwo = TotalCost = decimal.Zero;

            if (Details != null && Details.Count > 0)
            {
                foreach (InvoiceDetailTemporary detail in Details)
                {
                    // Each line is recomputed against the current source currency and the optional
                    // destination before it is summed, so header totals reflect the converted line
                    // values.
                    detail.Recalculate(Currency, destinationCurrency);

                    GrossAmount += detail.GrossAmount;
                    DiscountAmount += detail.DiscountAmount;
                    TaxAmount += detail.TaxAmount;
                    Amount += detail.Amount;
                }
            }

            foreach (PaymentDetail detail in PaymentDetails)
            {
                // Only "TC", "CH" and "TB" entries are counted; other document types are ignored.
                // The collected symbol ends as that of the last card entry.
                if (detail.DocumentType.Equals("TC"))
                {
                    CardAmount += detail.Amount;
                    CardAmountCollected += detail.CountryCurrencyAmount;
                    CardAmountCollectedSymbol = detail.CurrencySymbol;
                }
                else if (detail.DocumentType.Equals("CH"))
                {
                    ChequeAmount += detail.Amount;
                }
                else if (detail.DocumentType.Equals("TB"))
                {
                    BankTransferAmount += detail.Amount;
                }
            }

            // Converts header amounts by source rate divided by destination rate. Card, cheque and
            // transfer sums taken from PaymentDetails are converted here too, while the entries
            // themselves stay unchanged. Currency must be non-null at this point; both
            // constructors pass a destination only when Currency is set.
            if (destinationCurrency != null)
            {
                CashAmount = CashAmount * Currency.Rate / destinationCurrency.Rate;
                PaidWithCashAmount = PaidWithCashAmount * Currency.Rate / destinationCurrency.Rate;
                CardAmount = CardAmount * Currency.Rate / destinationCurrency.Rate;
                CardAmountCollected = CardAmountCollected * Currency.Rate / destinationCurrency.Rate;
                ChequeAmount = ChequeAmount * Currency.Rate / destinationCurrency.Rate;
                BankTransferAmount = BankTransferAmount * Currency.Rate / destinationCurrency.Rate;
                BonusAmount = BonusAmount * Currency.Rate / destinationCurrency.Rate;
                BussinessBonusAmount = BussinessBonusAmount * Currency.Rate / destinationCurrency.Rate;
                DocumentsAmount = DocumentsAmount * Currency.Rate / destinationCurrency.Rate;
                AdvancePaymentAmount = AdvancePaymentAmount * Currency.Rate / destinationCurrency.Rate;
            }

            CalculateItemPaymentsAmount();

            // The payments total and the difference are worked out from unrounded values and then
            // rounded separately. Example: Amount 100.004 and payments 50 give a difference of
            // 50.004, which rounds to 50.00, while Amount rounds to 100.00.
            PaymentsAmount = this.CashAmount + this.CardAmount + this.ChequeAmount + this.BonusAmount + this.BussinessBonusAmount + this.DocumentsAmount + this.AdvancePaymentAmount + this.BankTransferAmount;

            DifferenceAmount = Amount - PaymentsAmount;

            // Away-from-zero rounding sends a midpoint up in size: 2.345 becomes 2.35 and -2.345
            // becomes -2.35.
            GrossAmount = Math.Round(GrossAmount, 2, MidpointRounding.AwayFromZero);
            DiscountAmount = Math.Round(DiscountAmount, 2, MidpointRounding.AwayFromZero);
            TaxAmount = Math.Round(TaxAmount, 2, MidpointRounding.AwayFromZero);
            Amount = Math.Round(Amount, 2, MidpointRounding.AwayFromZero);
            PaymentsAmount = Math.Round(PaymentsAmount, 2, MidpointRounding.AwayFromZero);
            DifferenceAmount = Math.Round(DifferenceAmount, 2, MidpointRounding.AwayFromZero);

            // The six taxed and untaxed subtotals are reset and refilled only when lines exist.
            // With no lines they keep their earlier values, while TotalCost and the two expenses
            // stay at the zero set at the top.
            if (Details != null && Details.Count > 0)
            {
                DiscountAmountWithoutTax = DiscountAmountWithTax = AmountWithoutGrossTax = AmountWithGrossTax = AmountWithoutTax = AmountWithTax = decimal.Zero;

                foreach (InvoiceDetailTemporary detail in Details)
                {
                    // For a line with payments applied, only the still-pending gross counts, and
                    // its discount is scaled to match. Example: gross 200, discount 10, pending
                    // gross 50 gives 10 × 50 / 200 = 2.5. A pending gross of zero gives a discount
                    // of zero.
                    decimal pendingGrossAmount = detail.Payments != null && detail.Payments.Count > 0 ? detail.GetPendingGrossAmount() : detail.GrossAmount;
                    decimal pendingDiscountAmount = detail.Payments != null && detail.Payments.Count > 0 ? pendingGrossAmount > decimal.Zero ? ((detail.DiscountAmount * pendingGrossAmount) / detail.GrossAmount) : decimal.Zero : detail.DiscountAmount;

                    // A line counts as untaxed when its Tax is null or "N", or when the NCF type
                    // code is "14" or "44". Those are the same codes that set Exonerated on lines,
                    // so with them every line goes into the untaxed group.
                    if (detail.Tax == null || detail.Tax.Equals("N") || (!string.IsNullOrEmpty(NCFTypeCode) && (NCFTypeCode.Equals("14") || NCFTypeCode.Equals("44"))))
                    {
                        AmountWithoutTax += pendingGrossAmount;

                        // Lines whose Net is "N" are left out of the gross-tax subtotals but still
                        // count toward the plain taxed or untaxed subtotal.
                        if (string.IsNullOrEmpty(detail.Net) || !detail.Net.Equals("N"))
                            AmountWithoutGrossTax += pendingGrossAmount;

                        DiscountAmountWithoutTax += pendingDiscountAmount;
                    }
                    else
                    {
                        AmountWithTax += pendingGrossAmount;

                        if (string.IsNullOrEmpty(detail.Net) || !detail.Net.Equals("N"))
                            AmountWithGrossTax += pendingGrossAmount;

                        DiscountAmountWithTax += pendingDiscountAmount;
                    }

                    // Total cost is quantity times item cost from the line's current values, and
                    // it is not rounded.
                    TotalCost += (detail.Quantity * detail.ItemCost);
                }

                // The two expense properties are overwritten with the untaxed and taxed pending
                // gross, replacing any values loaded earlier.
                ExpenseOne = AmountWithoutTax;
                ExpenseTwo = AmountWithTax;

                // Currency switches to the destination only here, after the conversion, and only
                // when lines exist. Any later Recalculate without a destination treats the amounts
                // as already being in the new currency.
                if (destinationCurrency != null)
                {
                    CurrencyId = destinationCurrency.CurrencyId;
                    CurrencyRate = destinationCurrency.Rate;
                    Currency = destinationCurrency;
                }
            }
        }

        /// <summary>
        /// Adds up what has already been paid against individual lines. For each line with
        /// payments, the paid part is its Amount minus its pending amount. Example: a line Amount
        /// of 100 with 40 pending adds 60. Lines without payments add nothing.
        /// </summary>
        private decimal CalculateItemPaymentsAmount()
        {
            decimal itemTotalAmounts = decimal.Zero;

            if (Details != null && Details.Count > 0)
            {
                foreach (InvoiceDetailTemporary detail in Details)
                {
                    if (detail.Payments != null && detail.Payments.Count > 0)
                    {
                        decimal totalAmount = detail.Amount;
                        decimal pendingAmount = detail.GetPendingAmount();
                        decimal appliedPayment = totalAmount - pendingAmount;
                        itemTotalAmounts += appliedPayment;
                    }
                }
            }

            return itemTotalAmounts;
        }

        /// <summary>
        /// Reads PaymentsAmount as last computed by Recalculate or SetDifferenceAmount, so it must
        /// run after one of them. A total of zero or less makes the invoice credit.
        /// </summary>
        public void CheckInvoiceType()
        {
            if (this.PaymentsAmount > decimal.Zero)
            {
                this.InvoiceType = (int)Constants.InvoiceType.Cash;
            }
            else
            {
                this.InvoiceType = (int)Constants.InvoiceType.Credit;
            }
        }

        /// <summary>
        /// Lighter re-total for payment changes. It rebuilds the card, cheque and transfer sums
        /// from PaymentDetails and recomputes the payments total and the difference against the
        /// current Amount. It does not recalculate lines, convert currency or round the other
        /// totals.
        /// </summary>
        public void SetDifferenceAmount()
        {
            ChequeAmount = BankTransferAmount = CardAmount = CardAmountCollected = decimal.Zero;

            foreach (PaymentDetail detail in PaymentDetails)
            {
                if (detail.DocumentType.Equals("TC"))
                {
                    CardAmount += detail.Amount;
                    CardAmountCollected += detail.CountryCurrencyAmount;
                    CardAmountCollectedSymbol = detail.CurrencySymbol;
                }
                else if (detail.DocumentType.Equals("CH"))
                {
                    ChequeAmount += detail.Amount;
                }
                else if (detail.DocumentType.Equals("TB"))
                {
                    BankTransferAmount += detail.Amount;
                }
            }

            CalculateItemPaymentsAmount();

            PaymentsAmount = this.CashAmount + this.CardAmount + this.ChequeAmount + this.BonusAmount + this.BussinessBonusAmount + this.DocumentsAmount + this.AdvancePaymentAmount + this.BankTransferAmount;

            DifferenceAmount = Amount - PaymentsAmount;

            PaymentsAmount = Math.Round(PaymentsAmount, 2, MidpointRounding.AwayFromZero);
            DifferenceAmount = Math.Round(DifferenceAmount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Lines that are not Net "N", not part of a kit and have no deal (DealId 0) receive the
        /// global discount, replacing any discount they already carry. SetGlobalDiscount, by
        /// contrast, fills only zero discounts. Ids are then renumbered and totals recomputed.
        /// </summary>
        public void AddDetail(InvoiceDetailTemporary detail)
        {
            if (!detail.Net.Equals("N") && string.IsNullOrEmpty(detail.Kit))
            {
                if (detail.DealId.Equals(0))
                {
                    detail.DiscountPercent = GlobalDiscountPercent;
                }
            }

            // The exempt flag follows the current NCF type: codes "14" and "44" set it, and any
            // other or empty code clears it.
            detail.Exonerated = !string.IsNullOrEmpty(NCFTypeCode) && (NCFTypeCode.Equals("14") || NCFTypeCode.Equals("44"));
            Details.Add(detail);
            ReorderDetails();
            Recalculate();
        }

        /// <summary>
        /// Applies the same per-line rules as AddDetail to each line. Header totals stay as they
        /// were unless recalculate is true.
        /// </summary>
        public void AddDetails(BindingList<InvoiceDetailTemporary> details, bool recalculate = false)
        {
            foreach (InvoiceDetailTemporary detail in details)
            {
                if (!detail.Net.Equals("N") && string.IsNullOrEmpty(detail.Kit))
                {
                    if (detail.DealId.Equals(0))
                    {
                        detail.DiscountPercent = GlobalDiscountPercent;
                    }
                }

                detail.Exonerated = !string.IsNullOrEmpty(NCFTypeCode) && (NCFTypeCode.Equals("14") || NCFTypeCode.Equals("44"));
                Details.Add(detail);
            }

            ReorderDetails();

            if (recalculate)
            {
                Recalculate();
            }
        }

        /// <summary>
        /// Removing a line that is not in the list changes nothing, but ids are still renumbered
        /// and totals recomputed.
        /// </summary>
        public void DeleteDetail(InvoiceDetailTemporary detail)
        {
            Details.Remove(detail);
            ReorderDetails();
            Recalculate();
        }

        /// <summary>
        /// A null or empty list still renumbers the lines and recomputes the totals.
        /// </summary>
        public void DeleteDetails(List<InvoiceDetailTemporary> details)
        {
            if (details != null && details.Count > 0)
            {
                foreach (InvoiceDetailTemporary detail in details)
                {
                    Details.Remove(detail);
                }
            }

            ReorderDetails();
            Recalculate();
        }

        /// <summary>
        /// Sets each DetailId to the line's 1-based position, so the third line gets 3. IndexOf
        /// returns the first match, so an instance present twice gets the same id both times.
        /// </summary>
        public void ReorderDetails()
        {
            foreach (InvoiceDetailTemporary detail in Details)
            {
                detail.DetailId = Details.IndexOf(detail) + 1;
            }
        }

        /// <summary>
        /// Removes only the lines; totals and payments keep their values until Recalculate runs.
        /// </summary>
        public void ClearAll()
        {
            Details.Clear();
        }

        /// <summary>
        /// Runs SetCustomer, then sets Rnc, social reason and phone from the customer's Rnc,
        /// BusinessName and Phones, then copies the loyalty card. Both arguments must be non-null.
        /// </summary>
        public void SetPreferencialCustomer(Customer customer, LoyaltyCard loyaltyCard)
        {
            SetCustomer(customer);
            SetCustomerRnc(customer.Rnc, customer.BusinessName, customer.Phones);
            SetLoyaltyCard(loyaltyCard);
        }

        /// <summary>
        /// Unlike SetCustomer, this also makes the invoice credit and copies phone and Rnc, and it
        /// stores the name untrimmed. A positive customer discount becomes the global discount,
        /// which reaches only eligible lines with no discount; totals are not recalculated here.
        /// </summary>
        public void SetCreditInvoice(Customer customer)
        {
            InvoiceType = (int)Constants.InvoiceType.Credit;
            CustomerCode = customer.CustomerCode;
            CustomerName = customer.Name;
            AuthorizationType = customer.AuthorizationType;
            CustomerDiscountPercent = customer.DiscountPercent;
            CustomerEmail = customer.CustomerEmail;
            CustomerAddress = customer.Address;
            CustomerCity = customer.CityName;
            CustomerPhone = customer.Phones;
            CustomerIdCard = customer.IdentificationCard?.Trim();
            CustomerEmail = customer.CustomerEmail;
            Rnc = customer.Rnc?.Trim();

            if (CustomerDiscountPercent > decimal.Zero)
                SetGlobalDiscount(CustomerDiscountPercent, false);
        }

        /// <summary>
        /// Leaves the phone, Rnc and invoice type as they were. A positive customer discount
        /// becomes the global discount without recalculating totals.
        /// </summary>
        public void SetCustomer(Customer customer)
        {
            CustomerCode = customer.CustomerCode;
            CustomerName = customer.Name?.Trim();
            CustomerIdCard = customer.IdentificationCard?.Trim();
            CustomerDiscountPercent = customer.DiscountPercent;
            CustomerEmail = customer.CustomerEmail?.Trim();
            CustomerAddress = customer.Address?.Trim();
            CustomerCity = customer.CityName?.Trim();
            AuthorizationType = customer.AuthorizationType;

            if (CustomerDiscountPercent > decimal.Zero)
                SetGlobalDiscount(CustomerDiscountPercent, false);
        }

        /// <summary>
        /// Blanks the customer fields and the customer discount. GlobalDiscountPercent and any
        /// discounts already placed on lines are left as they are.
        /// </summary>
        public void DeleteCustomer()
        {
            CustomerCode = CustomerName = CustomerIdCard = CustomerAddress = CustomerPhone = CustomerEmail = CustomerCity = "";
            CustomerDiscountPercent = decimal.Zero;
        }

        /// <summary>
        /// AvailablePoints takes the card's Balance, and AccumulatedPoints takes its
        /// GeneratedPoints.
        /// </summary>
        public void SetLoyaltyCard(LoyaltyCard loyaltyCard)
        {
            LoyaltyCardId = loyaltyCard.LoyaltyCardId;
            AccumulatedPoints = loyaltyCard.GeneratedPoints;
            AvailableBonus = loyaltyCard.AvailableBonus;
            AvailablePoints = loyaltyCard.Balance;
        }

        public void DeleteLoyaltyCard()
        {
            LoyaltyCardId = AccumulatedPoints = 0;

            AvailablePoints = AvailableBonus = decimal.Zero;
        }

        /// <summary>
        /// Runs the gross total and then the net total; each one recalculates every line again.
        /// </summary>
        public void CalculateAmountsForPreferencialCustomer()
        {
            CalculateGrossAmountForPreferencialCustomer();
            CalculateAmountForPreferencialCustomer();
        }

        /// <summary>
        /// Lines are recomputed with no currencies, so no conversion applies. Lines flagged
        /// NotGeneratePoints are excluded, and the sum is rounded once at the end.
        /// </summary>
        public void CalculateGrossAmountForPreferencialCustomer()
        {
            GrossAmountForPreferencialCustomer = decimal.Zero;

            if (Details != null && Details.Count > 0)
            {
                foreach (InvoiceDetailTemporary detail in Details)
                {
                    detail.Recalculate(null, null);

                    if (!detail.NotGeneratePoints)
                        GrossAmountForPreferencialCustomer += detail.GrossAmount;
                }
            }

            GrossAmountForPreferencialCustomer = Math.Round(GrossAmountForPreferencialCustomer, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Same as the gross version but sums each line's Amount after discount and tax.
        /// </summary>
        public void CalculateAmountForPreferencialCustomer()
        {
            AmountForPreferencialCustomer = decimal.Zero;

            if (Details != null && Details.Count > 0)
            {
                foreach (InvoiceDetailTemporary detail in Details)
                {
                    detail.Recalculate(null, null);

                    if (!detail.NotGeneratePoints)
                        AmountForPreferencialCustomer += detail.Amount;
                }
            }

            AmountForPreferencialCustomer = Math.Round(AmountForPreferencialCustomer, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Stores the percent and fills it in only on lines with a zero discount that are not Net
        /// "N", not part of a kit and have no deal. Example: with a global 10, a line at 5 keeps 5
        /// and a line at 0 gets 10. Totals are not recalculated.
        /// </summary>
        public void SetGlobalDiscount(decimal discount, bool isAmount)
        {
            GlobalDiscountPercent = discount;

            foreach (InvoiceDetailTemporary detail in Details)
            {
                if (!detail.Net.Equals("N") && string.IsNullOrEmpty(detail.Kit))
                {
                    if (detail.DealId.Equals(0) && detail.DiscountPercent == decimal.Zero)
                        detail.DiscountPercent = GlobalDiscountPercent;
                }
            }
        }

        /// <summary>
        /// SocialReason takes TradeName when it is present and falls back to Name. Ends with
        /// SetNcfType, which recalculates the totals.
        /// </summary>
        public void SetCustomerRnc(CustomerRnc customerRnc)
        {
            Rnc = customerRnc.Rnc?.Trim();
            CustomerName = customerRnc.Name?.Trim();
            SocialReason = string.IsNullOrEmpty(customerRnc.TradeName) ? customerRnc.Name?.Trim() : customerRnc.TradeName?.Trim();
            CustomerPhone = customerRnc.Phone?.Trim();
            NcfTypeSelected = true;
            SetNcfType(customerRnc.NcfTypeId, customerRnc.NcfTypeCode, customerRnc.NcfTypeMessage);
        }

        /// <summary>
        /// Sets only these three fields; the NCF type and NcfTypeSelected are untouched and nothing
        /// is recalculated.
        /// </summary>
        public void SetCustomerRnc(string rnc, string socialReason, string phone)
        {
            Rnc = rnc?.Trim();
            SocialReason = socialReason?.Trim();
            CustomerPhone = phone?.Trim();
        }

        /// <summary>
        /// ncfTypeCode must be non-null when lines exist, because Equals is called on it for each
        /// line. Codes "14" and "44" flag every line Exonerated and other codes clear the flag.
        /// Recalculate then moves lines between the taxed and untaxed subtotals.
        /// </summary>
        public void SetNcfType(int ncfTypeId, string ncfTypeCode, string ncfTypeMessage)
        {
            NCFTypeId = ncfTypeId;
            NCFTypeCode = ncfTypeCode;
            NcfMessage = ncfTypeMessage;

            foreach (InvoiceDetailTemporary detail in Details)
                detail.Exonerated = NCFTypeCode.Equals("14") || NCFTypeCode.Equals("44");

            Recalculate();
        }

        /// <summary>
        /// Replaces any earlier cash amount. The recorded cash is capped at what is still owed
        /// after the other payments, while PaidWithCashAmount keeps the full amount handed over.
        /// Card, cheque and transfer are summed straight from PaymentDetails, and Amount must come
        /// from a recent Recalculate. Example: Amount 100 with card 40 and cash 100 gives
        /// CashAmount 60 and PaidWithCashAmount 100; cash 50 gives CashAmount 50.
        /// </summary>
        public void AddCashPayment(decimal cashAmount)
        {
            decimal cardAmount = decimal.Zero;
            decimal chequeAmount = decimal.Zero;
            decimal bankTransferAmount = decimal.Zero;

            foreach (PaymentDetail detail in PaymentDetails)
            {
                if (detail.DocumentType.Equals("TC"))
                {
                    cardAmount += detail.Amount;
                }
                else if (detail.DocumentType.Equals("CH"))
                {
                    chequeAmount += detail.Amount;
                }
                else if (detail.DocumentType.Equals("TB"))
                {
                    bankTransferAmount += detail.Amount;
                }
            }

            decimal pendingAmount = Amount - (cardAmount + chequeAmount + bankTransferAmount + BonusAmount + BussinessBonusAmount + DocumentsAmount + AdvancePaymentAmount);

            if (cashAmount >= pendingAmount)
            {
                // The expression reduces to pendingAmount rounded to two places.
                CashAmount = Math.Round((cashAmount - (cashAmount - pendingAmount)), 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                CashAmount = Math.Round(cashAmount, 2, MidpointRounding.AwayFromZero);
            }

            PaidWithCashAmount = Math.Round(cashAmount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The header cheque fields describe the cheque added most recently, while the list keeps
        /// every cheque. ChequeAmount changes only on the next Recalculate or SetDifferenceAmount.
        /// </summary>
        public void AddChequePayment(PaymentDetail paymentDetail)
        {
            ChequeNumber = paymentDetail.DocumentNumber;
            ChequeReference = paymentDetail.ChequeReference;
            ChequeBankCode = paymentDetail.BankCode;
            ChequeBankName = paymentDetail.BankName;

            PaymentDetails.Add(paymentDetail);
        }

        /// <summary>
        /// After removal, the header cheque fields fall back to the last remaining "CH" entry, or
        /// become empty strings when none is left. Amounts are not recomputed here.
        /// </summary>
        public void RemoveChequePayment(PaymentDetail paymentDetail)
        {
            PaymentDetails.Remove(paymentDetail);

            List<PaymentDetail> paymentDetails = PaymentDetails.Where(item => item.DocumentType.Equals("CH")).ToList();

            if (paymentDetails != null && paymentDetails.Count > 0)
            {
                ChequeNumber = paymentDetails.Last().DocumentNumber;
                ChequeReference = paymentDetails.Last().ChequeReference;
                ChequeBankCode = paymentDetails.Last().BankCode;
                ChequeBankName = paymentDetails.Last().BankName;
            }
            else
            {
                ChequeNumber = string.Empty;
                ChequeReference = string.Empty;
                ChequeBankCode = string.Empty;
                ChequeBankName = string.Empty;
            }
        }

        /// <summary>
        /// The header card fields end up describing the last entry in the given list.
        /// </summary>
        public void AddCardPayments(List<PaymentDetail> paymentDetails)
        {
            foreach (PaymentDetail detail in paymentDetails)
            {
                AddCardPayment(detail);
            }
        }

        /// <summary>
        /// The header card fields mirror the card added most recently; CardAmount changes only on
        /// the next Recalculate or SetDifferenceAmount.
        /// </summary>
        public void AddCardPayment(PaymentDetail paymentDetail)
        {
            CardNumber = paymentDetail.DocumentNumber;
            CardType = paymentDetail.CardTypeId;
            CardTypeName = paymentDetail.CardTypeName;
            CardBankCode = paymentDetail.BankCode;
            CardBankName = paymentDetail.BankName;

            PaymentDetails.Add(paymentDetail);
        }

        /// <summary>
        /// After removal, the header card fields fall back to the last remaining "TC" entry, or
        /// become empty strings when none is left.
        /// </summary>
        public void RemoveCardPayment(PaymentDetail paymentDetail)
        {
            PaymentDetails.Remove(paymentDetail);

            List<PaymentDetail> paymentDetails = PaymentDetails.Where(item => item.DocumentType.Equals("TC")).ToList();

            if (paymentDetails != null && paymentDetails.Count > 0)
            {
                CardNumber = paymentDetails.Last().DocumentNumber;
                CardType = paymentDetails.Last().CardTypeId;
                CardTypeName = paymentDetails.Last().CardTypeName;
                CardBankCode = paymentDetails.Last().BankCode;
                CardBankName = paymentDetails.Last().BankName;
            }
            else
            {
                CardNumber = CardType = CardTypeName = CardBankCode = CardBankName = string.Empty;
            }
        }

        /// <summary>
        /// The header transfer fields mirror the transfer added most recently; BankTransferAmount
        /// changes only on the next Recalculate or SetDifferenceAmount.
        /// </summary>
        public void AddBankTransferPayment(PaymentDetail paymentDetail)
        {
            BankTransferAccount = paymentDetail.Account;
            BankTransferBankName = paymentDetail.BankName;
            BankTransferReference = paymentDetail.Reference;

            PaymentDetails.Add(paymentDetail);
        }

        /// <summary>
        /// After removal, the header transfer fields fall back to the last remaining "TB" entry, or
        /// become empty strings when none is left.
        /// </summary>
        public void RemoveBankTransferPayment(PaymentDetail paymentDetail)
        {
            PaymentDetails.Remove(paymentDetail);

            List<PaymentDetail> paymentDetails = PaymentDetails.Where(item => item.DocumentType.Equals("TB")).ToList();

            if (paymentDetails != null && paymentDetails.Count > 0)
            {
                BankTransferAccount = paymentDetails.Last().Account;
                BankTransferBankName = paymentDetails.Last().BankName;
                BankTransferReference = paymentDetails.Last().Reference;
            }
            else
            {
                BankTransferAccount = string.Empty;
                BankTransferBankName = string.Empty;
                BankTransferReference = string.Empty;
            }
        }

        /// <summary>
        /// Replaces any earlier business bonus with the amount rounded to two places;
        /// PaymentsAmount picks it up on the next re-total.
        /// </summary>
        public void AddBussinessBonusPayment(decimal bonusAmount)
        {
            BussinessBonusAmount = Math.Round(bonusAmount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Replaces any earlier advance with the amount rounded to two places; PaymentsAmount picks
        /// it up on the next re-total.
        /// </summary>
        public void AddAdvancePayment(decimal advancePayment)
        {
            AdvancePaymentAmount = Math.Round(advancePayment, 2, MidpointRounding.AwayFromZero);
        }

        public void AddPaymentDocuments(List<PaymentDocument> paymentDocuments)
        {
            // The list is replaced, not appended to. When the new list is null or empty,
            // DocumentsAmount is reset to zero.
            PaymentDocuments?.Clear();

            if (paymentDocuments != null && paymentDocuments.Count > 0)
            {
                PaymentDocuments.AddRange(paymentDocuments);
                SetDocumentsAmount();
            }
            else
            {
                DocumentsAmount = decimal.Zero;
            }
        }

        /// <summary>
        /// The documents total is re-summed from the documents that remain.
        /// </summary>
        public void DeletePaymentDocument(PaymentDocument paymentDocument)
        {
            PaymentDocuments.Remove(paymentDocument);
            SetDocumentsAmount();
        }

        /// <summary>
        /// Adds AmountToApply over all documents and rounds once at the end: 10.005 + 5.004 =
        /// 15.009 becomes 15.01.
        /// </summary>
        public void SetDocumentsAmount()
        {
            DocumentsAmount = decimal.Zero;

            foreach (PaymentDocument paymentDocument in PaymentDocuments)
            {
                DocumentsAmount += paymentDocument.AmountToApply;
            }

            DocumentsAmount = Math.Round(DocumentsAmount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Looks up a public property by its exact name. An unknown name makes GetProperty return
        /// null, and the call then throws NullReferenceException; the private DateTemp cannot be
        /// reached this way.
        /// </summary>
        public object GetValue(string propertyName)
        {
            return typeof(InvoiceHeaderTemporary).GetProperty(propertyName).GetValue(this, null);
        }

        /// <summary>
        /// The value must already have the property's type, since no conversion is done. Read-only
        /// properties such as HasCustomer throw ArgumentException, while Items and TicketsCount
        /// accept the value and discard it.
        /// </summary>
        public void SetValue(string propertyName, object value)
        {
            typeof(InvoiceHeaderTemporary).GetProperty(propertyName).SetValue(this, value, null);
        }

        /// <summary>
        /// Resets every payment amount, the card, cheque and transfer reference fields, and the
        /// payment, document and currency lists. Lines and InvoiceType are untouched.
        /// </summary>
        public void ClearPayments()
        {
            CashAmount = PaidWithCashAmount = CardAmount = ChequeAmount = BankTransferAmount = BonusAmount = BussinessBonusAmount = DocumentsAmount = AdvancePaymentAmount = decimal.Zero;

            PaymentsAmount = DifferenceAmount = decimal.Zero;

            CardNumber = CardType = CardTypeName = CardBankCode = CardBankName = ChequeNumber = ChequeReference = ChequeBankCode = ChequeBankName = BankTransferAccount = BankTransferBankName = BankTransferReference = string.Empty;

            PaymentDetails?.Clear();
            PaymentDocuments?.Clear();
            Currencies?.Clear();
        }

        /// <summary>
        /// For each classification, adds the TaxAmount of the lines in that classification; only a
        /// positive sum produces text. All description segments come first, then all amount
        /// segments. The rate is cast to int, so 18.5 prints as 18, and amounts use "#,0.00" in the
        /// current culture, for example 1234.5 prints as "1,234.50" under en-US.
        /// </summary>
        public string GetTaxDetails(List<TaxClassification> taxClassifications)
        {
            StringBuilder taxDetails = new StringBuilder();
            StringBuilder itbisDetails = new StringBuilder();
            foreach (TaxClassification taxClassification in taxClassifications)
            {
                decimal amountWithTaxClassification = Details.Where(x => x.TaxClassification.Equals(taxClassification.ClassificationId)).Sum(x => x.TaxAmount);

                if (amountWithTaxClassification > decimal.Zero)
                {
                    taxDetails.Append("ITEMS CON [").Append(taxClassification.Identifier).Append("] GRAVADOS CON ").Append((int)taxClassification.Tax).Append("% DE ITBIS ");
                    itbisDetails.Append("ITBIS ").Append((int)taxClassification.Tax).Append("%: ").Append(amountWithTaxClassification.ToString("#,0.00")).Append("  ");
                }
            }

            return taxDetails.ToString() + itbisDetails.ToString();
        }

        #endregion
    }
}
