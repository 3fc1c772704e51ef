using System.Collections.Generic;
using System.Linq;


namespace Entities.POS
{
    /// <summary>
    /// Describes a currency with its rate and factor, turns an entered Amount into a Total, and
    /// converts amounts into another currency. The conversion first looks for a rate on the
    /// destination currency that points back to this one, and falls back to this currency's own
    /// Factor and Rate.
    /// </summary>
    public class Currency
    {
        public List<CurrencyRate> CurrencyRates;

        public string CurrencyCode { get; set; }

        public string Name { get; set; }

        public string ShortDescription { get; set; }

        public string Status { get; set; }

        public decimal Rate { get; set; }

        public string Symbol { get; set; }

        public string Factor { get; set; }

        public int CurrencyId { get; set; }

        public bool CountryCurrency { get; set; }

        public bool UseInCashbox { get; set; }

        public bool UseInPurchase { get; set; }

        public bool UseInBilling { get; set; }

        public bool LocalCurrency { get; set; }

        public bool FunctionalCurrency { get; set; }

        public bool SecondCurrency { get; set; }

        public System.DateTime LastModifiedDate { get; set; }

        /// <summary>
        /// Private backing for Amount, so Total is recomputed only when the value comes in through
        /// the Amount setter.
        /// </summary>
        private decimal AmountTemp { get; set; }

        public decimal Total { get; set; }

        public string CompanyCode { get; set; }

        public string InvoiceCode { get; set; }

        public string CostCenterCode { get; set; }

        public string TransactionCode { get; set; }

        /// <summary>
        /// Total is computed when Amount is set, so Rate and Factor must already hold their final
        /// values; changing them later leaves Total stale.
        /// </summary>
        public decimal Amount
        {
            get => AmountTemp;
            set
            {
                AmountTemp = value;
                // Example with Rate 50 and Amount 100: Factor "D" gives 2, any other Factor (or
                // none, as rows read without it) gives 5000.
                Total = Factor?.Trim() == "D" ? value / Rate : value * Rate;
            }
        }

        public static string GetValueMember() => "CurrencyCode";

        public static string GetDisplayMember() => "Name";

        /// <summary>
        /// Zero, and the same currency code after trimming, return the input unchanged. With a
        /// matching rate whose Factor is "D" and whose Rate is 50, 1000 becomes 20.
        /// </summary>
        public decimal GetCurrencyAmount(decimal originAmount, Currency destinationCurrency)
        {
            if (originAmount == 0)
                return originAmount;

            if (CurrencyCode.Trim().Equals(destinationCurrency.CurrencyCode.Trim()))
                return originAmount;

            var newAmount = default(decimal);

            // The rate is looked up on the destination's list, where DestinationCurrencyId must
            // equal this currency's id.
            var currencyRate = destinationCurrency?.CurrencyRates?.Where(r => r.DestinationCurrencyId == CurrencyId)
                .FirstOrDefault();

            if (currencyRate != null)
                newAmount = currencyRate.Factor.Trim().Equals("D")
                    ? originAmount / currencyRate.Rate
                    : originAmount * currencyRate.Rate;
            else
                newAmount = Factor.Trim().Equals("D") ? originAmount / Rate : originAmount * Rate;

            return newAmount;
        }

        public decimal InvoiceRate { get; set; }

        /// <summary>
        /// Shallow copy: the clone shares the same CurrencyRates list as the original.
        /// </summary>
        public Currency Clone()
        {
            return (Currency)MemberwiseClone();
        }
    }
}
