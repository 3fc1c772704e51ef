using System.Collections.Generic;
using System.Linq;
using T = System.String;


namespace Entities.POS
{
    /// <summary>
    /// Currency with its rate. Assigning Amount also recomputes Total.
    /// </summary>
    public class Currency
    {
        public List<CurrencyRate> CurrencyRates;

        public T CurrencyCode { get; set; }

        public T Name { get; set; }

        public T ShortDescription { get; set; }

        public T Status { get; set; }

        public decimal Rate { get; set; }

        public T Symbol { get; set; }

        public T Factor { get; set; }

        public int CurrencyId { get; set; }

        public bool CountryCurrency { get; set; }

        public bool UseInCashbox { get; set; }

        public bool UseInPurchase { get; set; }

        public bool UseInBilling { get; set; }

        public bool LocalCurrency { get; set; }

        public bool FunctionalCurrency { get; set; }

        public bool SecondCurrency { get; set; }

        public System.DateTime LastModifiedDate { get; set; }

        private decimal AmountTemp { get; set; }

        public decimal Total { get; set; }

        public T CompanyCode { get; set; }

        public T InvoiceCode { get; set; }

        public T CostCenterCode { get; set; }

        public T TransactionCode { get; set; }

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

        public static T GetValueMember() => "CurrencyCode";

        public static T GetDisplayMember() => "Name";

        /// <summary>
        /// Converts originAmount from this currency into destinationCurrency. A zero amount and an
        /// identical trimmed code both return the amount unchanged.
        /// </summary>
        public decimal GetCurrencyAmount(decimal originAmount, Currency destinationCurrency)
        {
            if (originAmount == 0)
                return originAmount;

            // destinationCurrency must not be null, since its code is read here before the
            // null-conditional lookup below.
            if (CurrencyCode.Trim().Equals(destinationCurrency.CurrencyCode.Trim()))
                return originAmount;

            var newAmount = default(decimal);

            var currencyRate = destinationCurrency?.CurrencyRates?.Where(r => r.DestinationCurrencyId == CurrencyId)
                .FirstOrDefault();

            // A relation found on the destination is applied with that relation's own Factor.
            // Without one, this currency's Factor selects the operation.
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
        /// The copy is shallow, so the clone shares the same CurrencyRates list.
        /// </summary>
        public Currency Clone()
        {
            return (Currency)MemberwiseClone();
        }
    }
}
