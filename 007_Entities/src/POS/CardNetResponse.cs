/*
 * Models the JSON sale or refund answer as nested classes, one per JSON object. Card, transaction,
 * host, mode and currency-conversion data hang off the top-level status fields. Every member is a
 * settable property with no logic.
 */
namespace Entities.POS
{
    /// <summary>
    /// Sale/refund answer of the CardNet terminal library (JSON).
    /// </summary>
    public class CardNetResponse
    {
        public class CardData
        {
            public string Product { get; set; }
            public string CardNumber { get; set; }
            public string HolderName { get; set; }
        }

        public class TransactionData
        {
            /// <summary>
            /// The date and time are kept as the raw text of the answer and are not parsed.
            /// </summary>
            public string DataTime { get; set; }
            public string AuthorizationNumber { get; set; }
            /// <summary>
            /// The reference is numeric here. CardReaderOperation.ReferenceNumber uses the same
            /// decimal type.
            /// </summary>
            public decimal Reference { get; set; }
            public string RetrievalReference { get; set; }
            public string ApplicationIdentifier { get; set; }
        }

        public class HostData
        {
            /// <summary>
            /// Host Value is a number, with its text in Description.
            /// </summary>
            public int Value { get; set; }
            public string Description { get; set; }
        }

        public class ModeData
        {
            public string Description { get; set; }
        }

        public class CurrencyConversionData
        {
            public decimal Amount { get; set; }
            public decimal DisplayRate { get; set; }
            public decimal MarginRate { get; set; }
            public string TransactionCurrency { get; set; }
            /// <summary>
            /// Both flags are kept as text, not booleans.
            /// </summary>
            public string CalculationAccepted { get; set; }
            public string SalesIndicator { get; set; }
        }

        public string Status { get; set; }
        public string Approved { get; set; }
        public string ErrorMessages { get; set; }
        public int Batch { get; set; }
        public string TerminalID { get; set; }
        public string MerchantID { get; set; }
        public HostData Host { get; set; }
        public ModeData Mode { get; set; }
        public CardData Card { get; set; }
        public TransactionData Transaction { get; set; }
        /// <summary>
        /// A reference property with no initializer, so it is null unless the answer fills it.
        /// Host, Mode, Card and Transaction behave the same way.
        /// </summary>
        public CurrencyConversionData DynamicCurrencyConversion { get; set; }
    }
}
