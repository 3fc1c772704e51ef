
/*
 * Describes one payment entry: document type and number, amount, and card, bank, cheque or
 * currency data. The four constructors fill different subsets of fields. The parameterless one
 * sets every string empty. The Bank/CardType and plain-string constructors leave CompanyCode,
 * CostCenterCode, InvoiceCode, TransactionCode, Reference and Account null, and the
 * reference/account constructor leaves BankCode null. None of them validate input; a null argument
 * is stored as null.
 */
namespace Entities.POS
{
    public class PaymentDetail
    {
        public PaymentDetail()
        {
            CompanyCode = string.Empty;
            CostCenterCode = string.Empty;
            InvoiceCode = string.Empty;
            TransactionCode = string.Empty;
            DocumentType = string.Empty;
            DocumentNumber = string.Empty;
            Amount = 0M;
            BankCode = string.Empty;
            BankName = string.Empty;
            CardTypeId = string.Empty;
            CardTypeName = string.Empty;
            CardExpiration = string.Empty;
            CardName = string.Empty;
            ChequeReference = string.Empty;
            CountryCurrencyAmount = 0M;
            CurrencySymbol = string.Empty;
            Reference = string.Empty;
            Account = string.Empty;
            ManualCardPayment = false;
        }

        /// <summary>
        /// Takes Bank and CardType objects and flattens them into strings. Without a bank, BankCode
        /// is "" and BankName comes from the bankName argument. Without a card type, CardTypeId and
        /// CardTypeName are empty. The card type's id is stored via ToString().
        /// </summary>
        public PaymentDetail(
            string documentType,
            string documentNumber,
            decimal amount,
            Bank bank = null,
            CardType cardType = null,
            string cardExpiration = "",
            string cardName = "",
            string chequeReference = "",
            string bankName = "",
            decimal countryCurrencyAmount = 0,
            string currencySymbol = "")
        {
            DocumentType = documentType;
            DocumentNumber = documentNumber;
            Amount = amount;
            BankCode = bank != null ? bank.BankCode : "";
            // bankName is used only when no Bank is given; a Bank's own name takes precedence.
            BankName = bank != null ? bank.BankName : bankName;
            CardTypeId = cardType != null ? cardType.CardTypeId.ToString() : "";
            CardTypeName = cardType != null ? cardType.CardTypeName : "";
            CardExpiration = cardExpiration;
            CardName = cardName;
            ChequeReference = chequeReference;
            CountryCurrencyAmount = countryCurrencyAmount;
            CurrencySymbol = currencySymbol;
            ManualCardPayment = false;
        }

        /// <summary>
        /// Same fields as the constructor above, but taken as plain strings. It is the only
        /// overload that lets the caller set ManualCardPayment, and values are stored unchanged.
        /// </summary>
        public PaymentDetail(
            string documentType,
            string documentNumber,
            decimal amount,
            string bankCode = "",
            string bankName = "",
            string cardTypeId = "",
            string cardTypeName = "",
            string cardExpiration = "",
            string cardName = "",
            string chequeReference = "",
            decimal countryCurrencyAmount = 0,
            string currencySymbol = "",
            bool manualCardPayment = false)
        {
            DocumentType = documentType;
            DocumentNumber = documentNumber;
            Amount = amount;
            BankCode = bankCode;
            BankName = bankName;
            CardTypeId = cardTypeId;
            CardTypeName = cardTypeName;
            ChequeReference = chequeReference;
            CardExpiration = cardExpiration;
            CardName = cardName;
            CountryCurrencyAmount = countryCurrencyAmount;
            CurrencySymbol = currencySymbol;
            ManualCardPayment = manualCardPayment;
        }

        /// <summary>
        /// For payments described by a reference and account rather than a document number.
        /// DocumentNumber and the card fields are set empty, while Amount, Reference, Account and
        /// BankName come from the arguments.
        /// </summary>
        public PaymentDetail(string documentType, decimal amount, string reference = "", string account = "", string bankName = "")
        {
            DocumentType = documentType;
            Amount = amount;
            Reference = reference;
            Account = account;
            BankName = bankName;
            CompanyCode = string.Empty;
            CostCenterCode = string.Empty;
            InvoiceCode = string.Empty;
            TransactionCode = string.Empty;
            DocumentNumber = string.Empty;
            CardTypeId = string.Empty;
            CardTypeName = string.Empty;
            CardExpiration = string.Empty;
            CardName = string.Empty;
            ChequeReference = string.Empty;
            CountryCurrencyAmount = 0M;
            CurrencySymbol = string.Empty;
            ManualCardPayment = false;
        }

        public string CompanyCode { get; set; }
        public string CostCenterCode { get; set; }
        public string InvoiceCode { get; set; }
        public string TransactionCode { get; set; }
        public string DocumentType { get; set; }
        public string DocumentNumber { get; set; }
        public decimal Amount { get; set; }
        public string BankCode { get; set; }
        public string BankName { get; set; }
        public string CardTypeId { get; set; }
        public string CardTypeName { get; set; }
        public string CardExpiration { get; set; }
        public string CardName { get; set; }
        public string ChequeReference { get; set; }
        public decimal CountryCurrencyAmount { get; set; }
        public string CurrencySymbol { get; set; }
        public string Reference { get; set; }
        public string Account { get; set; }
        public bool ManualCardPayment { get; set; }
    }
}
