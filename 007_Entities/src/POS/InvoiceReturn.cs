/*
 * Builds and totals a return document from a sale invoice. It copies the invoice's header,
 * customer, fiscal and payment data, and creates a return line for each invoice line that still
 * has quantity left after what was already received. Recalculate is the central totalling step: it
 * sums the lines, re-sums card and cheque amounts from PaymentDetails, and can convert the payment
 * amounts into another currency. It then derives PaymentsAmount and DifferenceAmount and splits
 * gross and discount into taxed and untaxed parts. Line edits renumber the lines and then
 * recalculate, while payment adders fill the card, cheque or transfer header fields and append to
 * PaymentDetails; those entries only reach the totals on the next Recalculate or
 * SetDifferenceAmount.
 */
using Entities.Interface;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace Entities.POS
{
    public class InvoiceReturn : IInvoicePaymentSource
    {
        #region CONSTRUCTORS
        /// <summary>
        /// Starts an empty return: amounts at zero, cash type (whose setter also fills the type
        /// description) and empty collections. Tickets stays null, which TicketsCount reports as 0.
        /// </summary>
        public InvoiceReturn()
        {
            GrossAmount = 0;
            TaxAmount = 0;
            DiscountAmount = 0;
            Amount = 0;
            DifferenceAmount = 0;
            CashAmount = 0;
            CardAmount = 0;
            ChequeAmount = 0;
            BonusAmount = 0;
            InvoiceType = (int)Constants.InvoiceType.Cash;
            Details = new BindingList<InvoiceReturnDetail>();
            PaymentDocuments = new List<PaymentDocument>();
            PaymentDetails = new List<PaymentDetail>();
            Vouchers = new List<Entities.POS.Vouchers>();
            Currencies = new List<Currency>();
        }

        /// <summary>
        /// Copies the invoice field by field, then builds payments and lines, and totals last.
        /// PaymentDetails and Details must exist before the payment adders and Recalculate run.
        /// destinationCurrency is applied only when both currencies are known and differ.
        /// </summary>
        public InvoiceReturn(
            Invoice invoice,
            Currency destinationCurrency = null)
        {
            ReturnId = 0;
            ReturnCode = string.Empty;
            CreditNoteCode = string.Empty;
            ReturnTypeId = 0;
            //Currency
            CurrencyId = 0;
            ExchangeRate = 0;
            WithheldTax = false;
            LateFee = 0;
            ReturnCoverage = 0;
            DeliveryCode = string.Empty;
            ConvertionFactor = 0;
            LegalTipAmount = 0;
            // From here on the source invoice must be non-null; every field below is read from it.
            InvoiceCategory = invoice.InvoiceCategory;
            CompanyCode = invoice.CompanyCode;
            InvoiceCode = invoice.InvoiceCode;
            CustomerCode = invoice.CustomerCode;
            CustomerName = invoice.CustomerName;
            // A blank or whitespace-only type falls back to cash. Any other text is parsed as an
            // integer, and the InvoiceType setter then picks the matching description.
            InvoiceType = !string.IsNullOrEmpty(invoice.InvoiceType.Trim()) ? Convert.ToInt32(invoice.InvoiceType.Trim()) : (int)Constants.InvoiceType.Cash;
            CustomerAddress = invoice.CustomerAddress;
            CustomerCity = invoice.CustomerCity;
            CustomerPhone = invoice.CustomerPhone;
            Date = invoice.Date;
            TaxAmount = invoice.TaxAmount;
            GrossAmount = invoice.GrossAmount;
            DiscountAmount = invoice.DiscountAmount;
            TaxPercent = invoice.TaxPercent;
            DiscountPercent = invoice.DiscountPercent;
            // Lines added later through AddDetail, AddDetails or SetGlobalDiscount receive this
            // percent, so it starts from the invoice's own discount.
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
            InvoiceDate = invoice.DateAndTime;
            InvoiceDateAndTime = invoice.Date;
            CardNumber = invoice.CardNumber;
            CardType = invoice.CardType;
            CardBankCode = invoice.CardBank;
            ChequeNumber = invoice.ChequeNumber;
            ChequeBankCode = invoice.ChequeBank;
            Rnc = invoice.CustomerRnc;
            CashierCode = invoice.CashierCode;
            CashboxCode = invoice.CashboxCode;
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
            BonusAmount = invoice.Bonus;
            InvoiceId = invoice.InvoiceId;
            BussinessBonusAmount = invoice.BussinessBonusAmount;
            DocumentsAmount = invoice.DocumentsAmount;
            PaidWithCashAmount = invoice.PaidWithCashAmount;
            AccumulatedPoints = invoice.AccumulatedPoints;
            AvailableBonus = invoice.AvailableBonus;
            InvoiceEarnedPoints = invoice.InvoiceEarnedPoints;
            AvailablePoints = invoice.AvailablePoints;
            // Tickets and Vouchers are assigned by reference: the return and the invoice hold the
            // same list objects.
            Tickets = invoice.Tickets;
            Vouchers = invoice.Vouchers;
            InvoiceNcf = invoice.Ncf;
            InvoiceNcfTypeId = Convert.ToInt32(invoice.NcfType);
            InvoiceNcfTypeCode = invoice.NcfTypeCode;
            InvoiceNcfMessage = invoice.NcfTypeMessage;
            InvoiceNcfExpirationDate = invoice.NCFExpirationDate;
            InvoiceEncfNumber = invoice.EncfNumber;
            // A null nullable date becomes DateTime.MinValue, so these non-nullable properties
            // always hold a value.
            InvoiceEncfExpirationDate = invoice.EncfExpirationDate ?? DateTime.MinValue;
            InvoiceEncfSecurityCode = invoice.EncfSecurityCode;
            InvoiceEncfUrl = invoice.EncfUrl;
            InvoiceEncfSignDate = invoice.EncfSignDate ?? DateTime.MinValue;
            InvoiceEncfModificationTypeId = invoice.EncfModificationTypeId;
            // When the invoice carries an electronic number, its electronic expiration date
            // replaces the NCF expiration date copied above.
            if (!string.IsNullOrEmpty(invoice.EncfNumber))
            {
                InvoiceNcfExpirationDate = invoice.EncfExpirationDate ?? DateTime.MinValue;
            }
            BankTransferAmount = invoice.BankTransferAmount;
            BankTransferReference = invoice.BankTransferReference;
            BankTransferAccount = invoice.BankTransferAccount;
            BankTransferBankName = string.Empty;
            //Currency
            PaymentDetails = new List<PaymentDetail>();
            // Each payment kind is added only when its amount is positive. Cash comes first, while
            // PaymentDetails is still empty, so AddCashPayment caps it against Amount less the
            // bonus, business bonus and documents amounts already copied above. Example: Amount
            // 100, those three at 0, cash 120 gives CashAmount 100 and PaidWithCashAmount 120.
            if (invoice.CashAmount > 0)
            {
                AddCashPayment(invoice.CashAmount);
            }
            if (invoice.CardAmount > 0)
            {
                // The card entry is tagged TC. That is the code Recalculate, SetDifferenceAmount
                // and AddCashPayment look for when summing card payments, and AddCardPayment also
                // refreshes the card header fields from it.
                AddCardPayment(new PaymentDetail("TC", invoice.CardNumber, invoice.CardAmount, invoice.CardBank, string.Empty, string.Empty, invoice.CardType, string.Empty, string.Empty, string.Empty, decimal.Zero, string.Empty, false));
            }
            if (invoice.ChequeAmount > 0)
            {
                // Tagged CH so it is counted into ChequeAmount by the recalculation methods.
                AddChequePayment(new PaymentDetail("CH", invoice.ChequeNumber, invoice.ChequeAmount, null, null, string.Empty, string.Empty, string.Empty, invoice.ChequeBank, decimal.Zero, string.Empty));
            }
            if (invoice.BussinessBonusAmount > 0)
            {
                // Business bonus is stored rounded to two decimals and is not added to
                // PaymentDetails.
                AddBussinessBonusPayment(invoice.BussinessBonusAmount);
            }
            if (invoice.BankTransferAmount > 0)
            {
                // Tagged TB. Recalculate does not sum TB entries; BankTransferAmount, copied
                // above, is what enters PaymentsAmount.
                AddBankTransferPayment(new PaymentDetail("TB", invoice.BankTransferAmount, invoice.BankTransferReference, invoice.BankTransferAccount, string.Empty));
            }
            Details = new BindingList<InvoiceReturnDetail>();
            // Only lines with outstanding quantity become return lines. Example: quantity 5 with 5
            // received is skipped, while quantity 5 with 2 received is included. A null or empty
            // detail list leaves Details empty.
            if (invoice.Details != null && invoice.Details.Count > 0)
            {
                foreach (InvoiceDetail data in invoice.Details.Where(d => (d.Quantity - d.ItemReceived) > 0))
                {
                    Details.Add(new InvoiceReturnDetail(data));
                }
            }
            // DocumentsAmount keeps the invoice's value even though this list starts empty. A
            // later SetDocumentsAmount or DeletePaymentDocument would replace it with the sum of
            // this list.
            PaymentDocuments = new List<PaymentDocument>();
            // Same list object as the invoice's, not a copy.
            Currencies = invoice.Currencies;
            TotalCost = invoice.TotalCost;
            InvoiceCostCenterCode = invoice.CostCenterCode;
            TotalCost = invoice.TotalCost;
            CurrencyId = invoice.CurrencyId;
            CurrencyRate = invoice.CurrencyRate;
            CurrencyName = invoice.CurrencyName;
            Currency = invoice.Currency;
            // Conversion needs a known source currency, because Recalculate divides by and
            // multiplies with both rates. Otherwise the totals are rebuilt in the current
            // currency.
            if (Currency != null && destinationCurrency != null && Currency.CurrencyId != destinationCurrency.CurrencyId)
            {
                Recalculate(destinationCurrency);
            }
            else
            {
                Recalculate();
            }
        }
        #endregion
        #region PROPERTIES

        public string CompanyCode { get; set; }

        public string CostCenterCode { get; set; }

        public int UserId { get; set; }

        public string User { get; set; }

        public string CashierCode { get; set; }

        public string SellerCode { get; set; }
        public string SellerName { get; set; }
        public string CashboxCode { get; set; }
        public double CashboxBalancingSequence { get; set; }
        public string InvoiceCategory { get; set; }

        public string InvoiceCode { get; set; }

        public string InvoiceDate { get; set; }

        public DateTime InvoiceDateAndTime { get; set; }

        private DateTime DateTemp { get; set; }

        /// <summary>
        /// Date and InvoiceDate stay in step only when Date is set; InvoiceDate can still be
        /// assigned on its own afterwards.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return this.DateTemp;
            }
            set
            {
                this.DateTemp = value;
                this.InvoiceDate = value.ToString("dd-MM-yyyy");
            }
        }
        public DateTime FinalDateTime { get; set; }

        private int InvoiceTypeTemp;
        /// <summary>
        /// The description follows the numeric type: Credit gets the credit label, and every other
        /// value gets the cash label.
        /// </summary>
        public int InvoiceType
        {
            get
            {
                return this.InvoiceTypeTemp;
            }
            set
            {
                this.InvoiceTypeTemp = value;
                this.InvoiceTypeDescription = value.Equals((int)Constants.InvoiceType.Credit) ? "FACTURA A CREDITO" : "FACTURA DE CONTADO";
            }
        }

        public string InvoiceTypeDescription { get; set; }

        /// <summary>
        /// Always the current line count; assigned values are discarded.
        /// </summary>
        public int Items { get { return Details.Count; } set { } }

        public int ReturnId { get; set; }

        public string ReturnCode { get; set; }

        public string CreditNoteCode { get; set; }

        public int ReturnTypeId { get; set; }

        //Currency
        public decimal ExchangeRate { get; set; }

        public bool WithheldTax { get; set; }
        public decimal WithheldTaxThirdParties { get; set; }
        public decimal LateFee { get; set; }
        public decimal ReturnCoverage { get; set; }
        public string DeliveryCode { get; set; }
        public decimal ConvertionFactor { get; set; }
        public decimal LegalTipAmount { get; set; }

        public decimal GrossAmount { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal DiscountAmount { get; set; }

        public decimal Amount { get; set; }

        /// <summary>
        /// Amount minus PaymentsAmount, rounded to two decimals. It is positive when payments fall
        /// short of the return amount.
        /// </summary>
        public decimal DifferenceAmount { get; set; }

        /// <summary>
        /// The cash actually tendered, while CashAmount is the part that AddCashPayment capped at
        /// what remained due.
        /// </summary>
        public decimal PaidWithCashAmount { get; set; }

        /// <summary>
        /// Sum of cash, card, cheque, bonus, business bonus, documents, advance payment and bank
        /// transfer amounts, as set by Recalculate or SetDifferenceAmount.
        /// </summary>
        public decimal PaymentsAmount { get; set; }

        public decimal FreightAmount { get; set; }

        public decimal CashAmount { get; set; }

        public decimal CardAmount { get; set; }

        public decimal ChequeAmount { get; set; }

        public decimal BonusAmount { get; set; }

        public decimal BussinessBonusAmount { get; set; }

        public decimal DocumentsAmount { get; set; }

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

        public decimal TaxPercent { get; set; }

        public decimal DiscountPercent { get; set; }

        public double Conditions { get; set; }

        public decimal AdvancePaymentAmount { get; set; }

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

        public string QuotationCode { get; set; }

        public string QuotationCostCenterCode { get; set; }

        public int QuotationSequence { get; set; }

        public string LayawayCode { get; set; }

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
        /// Reports 0 when Tickets is null; assigned values are discarded.
        /// </summary>
        public int TicketsCount
        {
            get
            {
                return Tickets == null ? 0 : Tickets.Count;
            }
            set
            {

            }
        }

        public BindingList<InvoiceReturnDetail> Details { get; set; }

        public List<Tickets> Tickets { get; set; }

        public List<PaymentDocument> PaymentDocuments { get; set; }

        public List<PaymentDetail> PaymentDetails { get; set; }

        public List<Entities.POS.Vouchers> Vouchers { get; set; }

        public List<Currency> Currencies { get; set; }

        /// <summary>
        /// These six sums and the two discount sums are rebuilt only by Recalculate, and only when
        /// Details has lines.
        /// </summary>
        public decimal AmountWithTax { get; set; }

        public decimal AmountWithoutTax { get; set; }
        public decimal AmountWithGrossTax { get; set; }
        public decimal AmountWithoutGrossTax { get; set; }

        public decimal DiscountAmountWithTax { get; set; }

        public decimal DiscountAmountWithoutTax { get; set; }

        public string SocialReason { get; set; }

        public string Rnc { get; set; }

        public string InvoiceNcf { get; set; }

        public int InvoiceNcfTypeId { get; set; }

        public string InvoiceNcfTypeCode { get; set; }

        public string InvoiceNcfMessage { get; set; }

        public DateTime InvoiceNcfExpirationDate { get; set; }

        public string InvoiceEncfNumber { get; set; }

        public DateTime InvoiceEncfExpirationDate { get; set; }

        public string InvoiceEncfSecurityCode { get; set; }

        public string InvoiceEncfUrl { get; set; }

        public DateTime InvoiceEncfSignDate { get; set; }

        public int InvoiceEncfModificationTypeId { get; set; }

        public string NcfMessage { get; set; }

        public int NCFTypeId { get; set; }

        public string NCFTypeCode { get; set; }

        public string NCF { get; set; }

        public DateTime NCFExpirationDate { get; set; }

        public int NcfSequence { get; set; }

        public int NcfSequenceId { get; set; }

        public string EncfNumber { get; set; }

        public DateTime EncfExpirationDate { get; set; }

        public string EncfSecurityCode { get; set; }

        public string EncfUrl { get; set; }

        public DateTime EncfSignDate { get; set; }

        public int EncfModificationTypeId { get; set; }

        public string EncfModificationTypeName { get; set; }

        public int EncfSequence { get; set; }

        public int EncfSequenceId { get; set; }

        public decimal TotalCost { get; set; }

        public string InvoiceCostCenterCode { get; set; }

        //Transferencia Bancaria
        public decimal BankTransferAmount { get; set; }

        public string BankTransferReference { get; set; }

        public string BankTransferAccount { get; set; }

        public string BankTransferBankName { get; set; }
        
        public int CurrencyId { get; set; }

        public decimal CurrencyRate { get; set; }

        public string CurrencyName { get; set; }
        //Currency
        public Currency Currency { get; set; }

        public CreditNoteType CreditNoteType { get; set; }

        public Collector Collector{ get; set; }

        public CreditNote CreditNote { get; set; }

        #endregion

        #region METHODS

        /// <summary>
        /// Rebuilds all totals. Line totals and card and cheque amounts are reset and summed again,
        /// while cash, bonus, documents, advance and transfer amounts keep their stored values.
        /// When destinationCurrency is given, Currency must already be set, because its rate is
        /// read for the conversion.
        /// </summary>
        public void Recalculate(Currency destinationCurrency = null)
        {
            TotalCost = 0;
            GrossAmount = 0;
            TaxAmount = 0;
            DiscountAmount = 0;
            Amount = 0;
            DifferenceAmount = 0;
            CardAmount = 0;
            ChequeAmount = 0;
            if (Details != null && Details.Count > 0)
            {
                foreach (InvoiceReturnDetail detail in Details)
                {
                    // Each line recalculates itself first, so the sums below use fresh line
                    // values.
                    detail.Recalculate(Currency, destinationCurrency);
                    GrossAmount += detail.GrossAmount;
                    DiscountAmount += detail.DiscountAmount;
                    TaxAmount += detail.TaxAmount;
                    Amount += detail.Amount;
                }
            }

            //Calcular pagos particulares

            foreach (PaymentDetail item in PaymentDetails)
            {
                // Card and cheque totals come only from PaymentDetails entries tagged TC or CH;
                // other tags are ignored here.
                if (item.DocumentType.Equals("TC"))
                {
                    CardAmount += item.Amount;
                }
                else if (item.DocumentType.Equals("CH"))
                {
                    ChequeAmount += item.Amount;
                }
            }
            // Converts the stored payment totals by source rate over destination rate. Example:
            // 100 at source rate 58 and destination rate 1 becomes 5800. Individual PaymentDetails
            // entries keep their own amounts.
            if (destinationCurrency != null)
            {
                CashAmount = CashAmount * Currency.Rate / destinationCurrency.Rate;
                PaidWithCashAmount = PaidWithCashAmount * Currency.Rate / destinationCurrency.Rate;
                CardAmount = CardAmount * Currency.Rate / destinationCurrency.Rate;
                ChequeAmount = ChequeAmount * Currency.Rate / destinationCurrency.Rate;
                BankTransferAmount = BankTransferAmount * Currency.Rate / destinationCurrency.Rate;
                BonusAmount = BonusAmount * Currency.Rate / destinationCurrency.Rate;
                BussinessBonusAmount = BussinessBonusAmount * Currency.Rate / destinationCurrency.Rate;
                DocumentsAmount = DocumentsAmount * Currency.Rate / destinationCurrency.Rate;
                AdvancePaymentAmount = AdvancePaymentAmount * Currency.Rate / destinationCurrency.Rate;                
            }
            // The difference is taken before rounding and then rounded separately. Example: Amount
            // 100.004 and payments 50.001 give a difference of 50.003, stored as 50.00, while
            // Amount is stored as 100.00.
            PaymentsAmount = CashAmount + CardAmount + ChequeAmount + BonusAmount + BussinessBonusAmount + DocumentsAmount + AdvancePaymentAmount + BankTransferAmount;
            DifferenceAmount = Amount - PaymentsAmount;
            // AwayFromZero sends midpoints up in size, so 2.345 becomes 2.35 and -2.345 becomes
            // -2.35.
            GrossAmount = Math.Round(GrossAmount, 2, MidpointRounding.AwayFromZero);
            DiscountAmount = Math.Round(DiscountAmount, 2, MidpointRounding.AwayFromZero);
            TaxAmount = Math.Round(TaxAmount, 2, MidpointRounding.AwayFromZero);
            Amount = Math.Round(Amount, 2, MidpointRounding.AwayFromZero);
            PaymentsAmount = Math.Round(PaymentsAmount, 2, MidpointRounding.AwayFromZero);
            DifferenceAmount = Math.Round(DifferenceAmount, 2, MidpointRounding.AwayFromZero);
            if (Details != null && Details.Count > 0)
            {
                DiscountAmountWithTax = DiscountAmountWithoutTax = AmountWithGrossTax = AmountWithoutGrossTax = AmountWithTax = AmountWithoutTax = 0;
                foreach (InvoiceReturnDetail detail in Details)
                {
                    // A line counts as taxed when its Tax flag is set and not N, and the return's
                    // NCF type code is empty or neither 14 nor 44. SetNcfType marks lines
                    // exonerated for those same two codes.
                    if (detail.Tax != null && !detail.Tax.Equals("N") && (string.IsNullOrEmpty(NCFTypeCode) || (!NCFTypeCode.Equals("14") && !NCFTypeCode.Equals("44"))))
                    {
                        AmountWithTax += detail.GrossAmount;
                        // Lines with Net equal to N still count in AmountWithTax or
                        // AmountWithoutTax but are left out of the gross-tax sums.
                        if (string.IsNullOrEmpty(detail.Net) || !detail.Net.Equals("N"))
                        {
                            AmountWithGrossTax += detail.GrossAmount;
                        }

                        DiscountAmountWithTax += detail.DiscountAmount;
                    }
                    else
                    {
                        AmountWithoutTax += detail.GrossAmount;
                        if (string.IsNullOrEmpty(detail.Net) || !detail.Net.Equals("N"))
                        {
                            AmountWithoutGrossTax += detail.GrossAmount;
                        }

                        DiscountAmountWithoutTax += detail.DiscountAmount;
                    }
                    // Cost accumulates per unit. Example: 3 units at an ItemCost of 2.50 add 7.50.
                    // TotalCost was reset at the top, so with no lines it ends at 0.
                    TotalCost += detail.Quantity * detail.ItemCost;
                }
                // ExpenseOne and ExpenseTwo are overwritten with the untaxed and taxed gross sums,
                // replacing whatever the invoice supplied.
                ExpenseOne = AmountWithoutTax;
                ExpenseTwo = AmountWithTax;

                // The currency fields switch to the destination only after every amount has been
                // converted. A later Recalculate without a destination then treats the converted
                // amounts as already being in that currency.
                if (destinationCurrency != null)
                {
                    CurrencyId = destinationCurrency.CurrencyId;
                    CurrencyRate = destinationCurrency.Rate;
                    CurrencyName = destinationCurrency.Name;
                    Currency = destinationCurrency;
                }
            }
        }

        /// <summary>
        /// Uses PaymentsAmount from the last Recalculate or SetDifferenceAmount: any positive
        /// payment makes the return cash, and zero or less makes it credit.
        /// </summary>
        public void CheckReturnType()
        {
            if (PaymentsAmount > 0)
            {
                InvoiceType = (int)Constants.InvoiceType.Cash;
            }
            else
            {
                InvoiceType = (int)Constants.InvoiceType.Credit;
            }
        }

        /// <summary>
        /// Payment-only refresh: it recomputes card and cheque from PaymentDetails and then
        /// PaymentsAmount and DifferenceAmount, without touching lines, rounding Amount or
        /// converting currency.
        /// </summary>
        public void SetDifferenceAmount()
        {
            ChequeAmount = CardAmount = 0;

            foreach (PaymentDetail item in PaymentDetails)
            {
                if (item.DocumentType.Equals("TC"))
                {
                    CardAmount += item.Amount;
                }
                else if (item.DocumentType.Equals("CH"))
                {
                    ChequeAmount += item.Amount;
                }
            }
            PaymentsAmount = CashAmount + CardAmount + ChequeAmount + BonusAmount + BussinessBonusAmount + DocumentsAmount + AdvancePaymentAmount + BankTransferAmount;
            DifferenceAmount = Amount - PaymentsAmount;
            PaymentsAmount = Math.Round(PaymentsAmount, 2, MidpointRounding.AwayFromZero);
            DifferenceAmount = Math.Round(DifferenceAmount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The line takes the global discount only when it is not Net N, belongs to no kit and has
        /// DealId 0; other lines keep their own discount. Net must be non-null here. The line is
        /// then renumbered and totals are rebuilt in the current currency.
        /// </summary>
        public void AddDetail(InvoiceReturnDetail detail)
        {
            if (!detail.Net.Equals("N") && string.IsNullOrEmpty(detail.Kit))
            {
                if (detail.DealId.Equals(0))
                {
                    detail.DiscountPercent = GlobalDiscountPercent;
                }
            }
            Details.Add(detail);
            ReorderDetails();
            Recalculate(null);
        }

        /// <summary>
        /// Same discount rule as AddDetail for each line. With recalculate left false, the totals
        /// stay stale until the caller runs Recalculate.
        /// </summary>
        public void AddDetails(BindingList<InvoiceReturnDetail> details, bool recalculate = false)
        {
            foreach (InvoiceReturnDetail detail in details)
            {
                if (!detail.Net.Equals("N") && string.IsNullOrEmpty(detail.Kit))
                {
                    if (detail.DealId.Equals(0))
                    {
                        detail.DiscountPercent = GlobalDiscountPercent;
                    }
                }
                Details.Add(detail);
            }
            ReorderDetails();
            if (recalculate)
            {
                Recalculate(null);
            }
        }

        /// <summary>
        /// Lines after the removed one move up one number before totals are rebuilt.
        /// </summary>
        public void DeleteDetail(InvoiceReturnDetail detail)
        {
            Details.Remove(detail);
            ReorderDetails();
            Recalculate(null);
        }

        /// <summary>
        /// A null or empty list still renumbers and recalculates.
        /// </summary>
        public void DeleteDetails(List<InvoiceReturnDetail> details)
        {
            if (details != null && details.Count > 0)
            {
                foreach (InvoiceReturnDetail detail in details)
                {
                    Details.Remove(detail);
                }
            }
            ReorderDetails();
            Recalculate(null);
        }

        /// <summary>
        /// DetailId becomes the 1-based position. Example: after deleting the second of three
        /// lines, the old third line becomes 2.
        /// </summary>
        public void ReorderDetails()
        {
            foreach (InvoiceReturnDetail detail in Details)
            {
                detail.DetailId = Convert.ToDecimal(Details.IndexOf(detail) + 1);
            }
        }

        /// <summary>
        /// Only the lines are cleared; totals keep their values until the next Recalculate.
        /// </summary>
        public void ClearAll()
        {
            Details.Clear();
        }

        /// <summary>
        /// The customer is applied before the loyalty card, so any customer discount reaches the
        /// lines first.
        /// </summary>
        public void SetPreferencialCustomer(Customer customer, LoyaltyCard loyaltyCard)
        {
            SetCustomer(customer);
            SetLoyaltyCard(loyaltyCard);
        }

        /// <summary>
        /// Forces the credit type, which also switches the description. A positive customer
        /// discount is pushed to eligible lines without recalculating; a zero discount leaves the
        /// current global discount untouched.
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
            CustomerIdCard = customer.IdentificationCard;
            CustomerEmail = customer.CustomerEmail;
            if (CustomerDiscountPercent > 0)
            {
                SetGlobalDiscount(CustomerDiscountPercent, false);
            }
        }

        /// <summary>
        /// Same customer fields as SetCreditInvoice, but the invoice type is left unchanged.
        /// </summary>
        public void SetCustomer(Customer customer)
        {
            CustomerCode = customer.CustomerCode;
            CustomerName = customer.Name;
            CustomerIdCard = customer.IdentificationCard;
            CustomerDiscountPercent = customer.DiscountPercent;
            CustomerEmail = customer.CustomerEmail;
            CustomerAddress = customer.Address;
            CustomerCity = customer.CityName;
            CustomerPhone = customer.Phones;
            AuthorizationType = customer.AuthorizationType;
            CustomerIdCard = customer.IdentificationCard;
            if (CustomerDiscountPercent > 0)
            {
                SetGlobalDiscount(CustomerDiscountPercent, false);
            }
        }

        /// <summary>
        /// Customer text becomes empty strings and the discount percent drops to zero. Line
        /// discounts already applied through SetGlobalDiscount are left in place.
        /// </summary>
        public void DeleteCustomer()
        {
            CustomerName = CustomerIdCard = CustomerCode = CustomerAddress = CustomerPhone = CustomerCity = CustomerEmail = "";
            CustomerDiscountPercent = 0;
        }

        /// <summary>
        /// AvailablePoints is taken from the card's Balance.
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
            AvailablePoints = AvailableBonus = 0;
        }

        /// <summary>
        /// Runs the gross pass and the net pass; each recalculates every line on its own.
        /// </summary>
        public void CalculateAmountsForPreferencialCustomer()
        {
            CalculateGrossAmountForPreferencialCustomer();
            CalculateAmountForPreferencialCustomer();
        }

        /// <summary>
        /// Each line is recalculated in its own currency, and lines flagged NotGeneratePoints are
        /// left out of the sum, which is then rounded to two decimals.
        /// </summary>
        public void CalculateGrossAmountForPreferencialCustomer()
        {
            GrossAmountForPreferencialCustomer = 0;
            if (Details != null && Details.Count > 0)
            {
                foreach (InvoiceReturnDetail detail in Details)
                {
                    detail.Recalculate(null, null);
                    if (!detail.NotGeneratePoints)
                    {
                        GrossAmountForPreferencialCustomer += detail.GrossAmount;
                    }
                }
            }

            GrossAmountForPreferencialCustomer = Math.Round(GrossAmountForPreferencialCustomer, 2, MidpointRounding.AwayFromZero); ;
        }

        /// <summary>
        /// Same filtering as the gross pass, but it sums each line's Amount instead of GrossAmount.
        /// </summary>
        public void CalculateAmountForPreferencialCustomer()
        {
            AmountForPreferencialCustomer = 0;
            if (Details != null && Details.Count > 0)
            {
                foreach (InvoiceReturnDetail detail in Details)
                {
                    detail.Recalculate(null, null);
                    if (!detail.NotGeneratePoints)
                    {
                        AmountForPreferencialCustomer += detail.Amount;
                    }
                }
            }
            AmountForPreferencialCustomer = Math.Round(AmountForPreferencialCustomer, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Stores the value as the global percent and pushes it to lines that are not Net N, have
        /// no kit and have DealId 0. Totals are not recalculated here.
        /// </summary>
        public void SetGlobalDiscount(decimal discount, bool isAmount)
        {
            GlobalDiscountPercent = discount;
            foreach (InvoiceReturnDetail detail in Details)
            {
                if (!detail.Net.Equals("N") && string.IsNullOrEmpty(detail.Kit))
                {
                    if (detail.DealId.Equals(0))
                    {
                        detail.DiscountPercent = GlobalDiscountPercent;
                    }
                }
            }
        }

        /// <summary>
        /// SocialReason uses the trade name when present and otherwise falls back to the registered
        /// name. Applying the NCF type then recalculates the totals.
        /// </summary>
        public void SetCustomerRnc(CustomerRnc customerRnc)
        {
            Rnc = customerRnc.Rnc;
            CustomerName = customerRnc.Name;
            SocialReason = string.IsNullOrEmpty(customerRnc.TradeName) ? customerRnc.Name : customerRnc.TradeName;
            CustomerPhone = customerRnc.Phone;
            SetNcfType(customerRnc.NcfTypeId, customerRnc.NcfTypeCode, customerRnc.NcfTypeMessage);
        }

        /// <summary>
        /// ncfTypeCode must be non-null. Codes 14 and 44 mark every line exonerated, and
        /// Recalculate routes the gross of such returns into the untaxed sums.
        /// </summary>
        public void SetNcfType(int ncfTypeId, string ncfTypeCode, string ncfTypeMessage)
        {
            NCFTypeId = ncfTypeId;
            NCFTypeCode = ncfTypeCode;
            NcfMessage = ncfTypeMessage;
            foreach (InvoiceReturnDetail detail in Details)
            {
                detail.Exonerated = NCFTypeCode.Equals("14") || NCFTypeCode.Equals("44");
            }
            Recalculate();
        }

        /// <summary>
        /// Cash is capped at what remains after card, cheque, bonus, business bonus and documents;
        /// advance payment and bank transfer are not deducted. Example: Amount 100, card 30, cash
        /// 80 gives remaining 70, CashAmount 70 and PaidWithCashAmount 80. Each call replaces the
        /// cash rather than adding to it.
        /// </summary>
        public void AddCashPayment(decimal cashAmount)
        {
            decimal cardAmount = 0, chequeAmount = 0;
            foreach (PaymentDetail item in PaymentDetails)
            {
                if (item.DocumentType.Equals("TC"))
                {
                    cardAmount += item.Amount;
                }
                else if (item.DocumentType.Equals("CH"))
                {
                    chequeAmount += item.Amount;
                }
            }
            decimal differenceAmount = Amount - (cardAmount + chequeAmount + BonusAmount + BussinessBonusAmount + DocumentsAmount);
            if (cashAmount >= differenceAmount)
            {
                // This reduces to the remaining amount itself, rounded to two decimals.
                CashAmount = Math.Round(cashAmount - (cashAmount - differenceAmount), 2, MidpointRounding.AwayFromZero);
            }
            else
            {
                CashAmount = Math.Round(cashAmount, 2, MidpointRounding.AwayFromZero);
            }
            PaidWithCashAmount = Math.Round(cashAmount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// The cheque header fields always show the most recently added cheque. Its amount reaches
        /// ChequeAmount only on the next Recalculate or SetDifferenceAmount.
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
        /// After removal, the header fields show the last remaining cheque, or become empty strings
        /// when none is left.
        /// </summary>
        public void RemoveChequePayment(PaymentDetail paymentDetail)
        {
            PaymentDetails.Remove(paymentDetail);
            List<PaymentDetail> cheques = PaymentDetails.Where(item => item.DocumentType.Equals("CH")).ToList();
            if (cheques != null && cheques.Count > 0)
            {
                ChequeNumber = cheques.Last().DocumentNumber;
                ChequeReference = cheques.Last().ChequeReference;
                ChequeBankCode = cheques.Last().BankCode;
                ChequeBankName = cheques.Last().BankName;
            }
            else
            {
                ChequeNumber = "";
                ChequeReference = "";
                ChequeBankCode = "";
                ChequeBankName = "";
            }
        }

        /// <summary>
        /// The header ends up showing the last card in the list.
        /// </summary>
        public void AddCardPayments(List<PaymentDetail> paymentDetails)
        {
            foreach (PaymentDetail paymentDetail in paymentDetails)
            {
                AddCardPayment(paymentDetail);
            }
        }

        /// <summary>
        /// The card header fields mirror the newest entry. CardAmount is updated only by the
        /// recalculation methods.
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
        /// After removal, the header shows the last remaining TC entry, or empty strings when none
        /// is left.
        /// </summary>
        public void RemoveCardPayment(PaymentDetail paymentDetail)
        {
            PaymentDetails.Remove(paymentDetail);
            List<PaymentDetail> cards = PaymentDetails.Where(item => item.DocumentType.Equals("TC")).ToList();
            if (cards != null && cards.Count > 0)
            {
                CardNumber = cards.Last().DocumentNumber;
                CardType = cards.Last().CardTypeId;
                CardTypeName = cards.Last().CardTypeName;
                CardBankCode = cards.Last().BankCode;
                CardBankName = cards.Last().BankName;
            }
            else
            {
                CardNumber = "";
                CardType = "";
                CardTypeName = "";
                CardBankCode = "";
                CardBankName = "";
            }
        }

        /// <summary>
        /// Only the reference fields change; BankTransferAmount, which feeds PaymentsAmount, must
        /// be set separately.
        /// </summary>
        public void AddBankTransferPayment(PaymentDetail paymentDetail)
        {
            BankTransferAccount = paymentDetail.Account;
            BankTransferBankName = paymentDetail.BankName;
            BankTransferReference = paymentDetail.Reference;
            PaymentDetails.Add(paymentDetail);
        }

        /// <summary>
        /// After removal, the header shows the last remaining TB entry, or empty strings when none
        /// is left; BankTransferAmount stays as it was.
        /// </summary>
        public void RemoveBankTransferPayment(PaymentDetail paymentDetail)
        {
            PaymentDetails.Remove(paymentDetail);
            List<PaymentDetail> bankTransfers = PaymentDetails.Where(item => item.DocumentType.Equals("TB")).ToList();
            if (bankTransfers != null && bankTransfers.Count > 0)
            {
                BankTransferAccount = bankTransfers.Last().Account;
                BankTransferBankName = bankTransfers.Last().BankName;
                BankTransferReference = bankTransfers.Last().Reference;
            }
            else
            {
                BankTransferAccount = string.Empty;
                BankTransferBankName = string.Empty;
                BankTransferReference = string.Empty;
            }
        }

        /// <summary>
        /// Replaces any earlier business bonus rather than adding to it.
        /// </summary>
        public void AddBussinessBonusPayment(decimal bonusAmount)
        {
            BussinessBonusAmount = Math.Round(bonusAmount, 2, MidpointRounding.AwayFromZero);
        }

        public void AddPaymentDocuments(List<PaymentDocument> paymentDocuments)
        {
            // Replaces the list rather than appending; when the new list is null or empty,
            // DocumentsAmount is reset to zero.
            PaymentDocuments?.Clear();
            if (paymentDocuments != null && paymentDocuments.Count > 0)
            {
                PaymentDocuments.AddRange(paymentDocuments);
                // The total is rebuilt from the AmountToApply values of the documents just added.
                SetDocumentsAmount();
            }
            else
            {
                DocumentsAmount = 0;
            }
        }

        public void DeletePaymentDocument(PaymentDocument paymentDocument)
        {
            PaymentDocuments.Remove(paymentDocument);
            SetDocumentsAmount();
        }

        /// <summary>
        /// Example: 10.005 plus 5.00 sums to 15.005, which rounds to 15.01. An empty list gives 0.
        /// </summary>
        public void SetDocumentsAmount()
        {
            DocumentsAmount = 0;
            foreach (PaymentDocument pd in PaymentDocuments)
            {
                DocumentsAmount += pd.AmountToApply;
            }
            DocumentsAmount = Math.Round(DocumentsAmount, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Looks the property up by its public name. An unknown name makes GetProperty return null,
        /// and the call then throws.
        /// </summary>
        public object GetValue(string propertyName)
        {
            return typeof(InvoiceReturn).GetProperty(propertyName).GetValue(this, null);
        }

        /// <summary>
        /// The value must match the property's type. Setting Date this way also rewrites
        /// InvoiceDate through its setter.
        /// </summary>
        public void SetValue(string propertyName, object value)
        {
            typeof(InvoiceReturn).GetProperty(propertyName).SetValue(this, value, null);
        }

        /// <summary>
        /// Resets every payment amount, the card and cheque header text, and the payment, document
        /// and currency lists. Lines and line totals stay.
        /// </summary>
        public void ClearPayments()
        {
            BankTransferAmount = AdvancePaymentAmount = DocumentsAmount = BussinessBonusAmount = BonusAmount = ChequeAmount = CardAmount = CashAmount = PaidWithCashAmount = PaymentsAmount = DifferenceAmount = 0;
            ChequeBankCode = ChequeBankName = ChequeReference = ChequeNumber = CardBankName = CardBankCode = CardTypeName = CardType = CardNumber = "";

            PaymentDetails?.Clear();
            PaymentDocuments?.Clear();
            Currencies?.Clear();
        }

        /// <summary>
        /// Counts cash, card, cheque, bonus, business bonus and documents, as last stored; advance
        /// payment and bank transfer are not included.
        /// </summary>
        public bool IsPaymentApplied()
        {
            return CashAmount + CardAmount + ChequeAmount + BonusAmount + BussinessBonusAmount + DocumentsAmount > 0;
        }

        /// <summary>
        /// For each classification whose lines carry a positive tax sum, it adds one description
        /// phrase and one amount phrase. All descriptions come first, then all amounts. The rate is
        /// cut to an integer, so 18.5 prints as 18. An amount of 1234.5 prints as 1,234.50 under
        /// the current culture's separators, and an empty list gives an empty string.
        /// </summary>
        public string GetTaxDetails(List<TaxClassification> taxClassifications)
        {
            StringBuilder taxDetails = new StringBuilder();
            StringBuilder taxAmounts = new StringBuilder();

            foreach (TaxClassification taxClassification in taxClassifications)
            {
                decimal taxAmountTemp = Details.Where(x => x.TaxClassification.Equals(taxClassification.ClassificationId)).Sum(x => x.TaxAmount);
                if (taxAmountTemp > 0)
                {
                    taxDetails.Append("ITEMS CON ").Append("[").Append(taxClassification.Identifier).Append("]").Append(" GRAVADOS CON ").Append((int)taxClassification.Tax).Append("% DE ITBIS ");
                    taxAmounts.Append("ITBIS ").Append((int)taxClassification.Tax).Append("%: ").Append(taxAmountTemp.ToString("#,0.00")).Append("  ");
                }
            }
            return taxDetails.ToString() + taxAmounts.ToString();
        }

        /// <summary>
        /// True only for a non-empty number that begins with E.
        /// </summary>
        public bool IsEncf()
        {
            return !string.IsNullOrEmpty(EncfNumber) && EncfNumber.StartsWith("E");
        }

        /// <summary>
        /// True when any line has zero quantity; a return with no lines gives false.
        /// </summary>
        public bool IsPartialRefund()
        {
            return Details.Any(d => d.Quantity == 0);
        }
        #endregion
    }
}
