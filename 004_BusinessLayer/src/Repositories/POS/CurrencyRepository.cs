/*
 * Supplies the currency lists used at the point of sale, converts amounts between currencies and
 * saves an invoice's currencies. A fixed Dominican peso entry with rate 1 is added where needed.
 * GetWithDop always puts it first. GetCurrencies loads each currency's rates and adds the peso
 * entry only when no currencies, or no functional currency, exist. InsertInvoiceCurrencies works
 * on the shared temporary invoice header.
 */
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;
using System.Threading.Tasks;
using System.Linq;

namespace BusinessLayer.Repositories.POS
{
    public class CurrencyRepository : AppRepository
    {
        /// <summary>
        /// Builds a new object on each call, flagged as both functional and country currency, so
        /// callers can change the result freely.
        /// </summary>
        public static Currency GetCurrencyDop()
        {
            return new Currency
            {
                CurrencyCode = "RD",
                Name = "PESO DOMINICANO",
                ShortDescription = "DOP",
                Symbol = "RD",
                Status = "A",
                Rate = 1m,
                Factor = "M",
                CountryCurrency = true,
                UseInCashbox = true,
                UseInPurchase = true,
                UseInBilling = true,
                FunctionalCurrency = true
            };
        }

        public async static Task<Response<Currency>> Get()
        {
            Response<Currency> response = await new CurrencyModel().Get();
            return response;
        }


        public async static Task<Response<Currency>> GetWithDop()
        {
            Response<Currency> response = await new CurrencyModel().Get();
            if (response != null && !response.Error)
            {
                // A null list is replaced before the insert, so the peso entry always ends up
                // first.
                response.ReturnedObjectList ??= [];
                response.ReturnedObjectList.Insert(0, GetCurrencyDop());
            }
            return response;
        }

        public async static Task<Response<Currency>> GetCurrencies()
        {
            CurrencyModel currencyModel = new CurrencyModel();
            Response<Currency> response = await currencyModel.Get(AppRepository.company);
            if (response == null || response.Error)
            {
                return response;
            }
            // With no stored currencies, the result is just the peso entry and no rates are
            // fetched.
            if (response.ReturnedObjectList == null || response.ReturnedObjectList.Count == 0)
            {
                response.ReturnedObjectList ??= [];
                response.ReturnedObjectList.Insert(0, GetCurrencyDop());
                return response;
            }
            // Rates are loaded with one call per currency, and the first failing call marks the
            // whole response as an error.
            foreach (Currency currency in response.ReturnedObjectList)
            {
                Response<CurrencyRate> responseRates = await currencyModel.GetRates(AppRepository.company, currency.CurrencyId);
                if (responseRates == null || responseRates.Error)
                {
                    response.Error = true;
                    response.ResponseError = responseRates.ResponseError;
                    return response;
                }
                currency.CurrencyRates = responseRates.ReturnedObjectList;
            }
            // If no currency is functional, an existing entry whose trimmed short description is
            // "DOP" becomes functional. Without such an entry, the default peso entry is put
            // first.
            if (!response.ReturnedObjectList.Any((Currency c) => c.FunctionalCurrency))
            {
                if (!response.ReturnedObjectList.Any((Currency c) => c.ShortDescription.Trim().Equals("DOP")))
                {
                    response.ReturnedObjectList.Insert(0, GetCurrencyDop());
                }
                else
                {
                    response.ReturnedObjectList.Where((Currency c) => c.ShortDescription.Trim().Equals("DOP")).FirstOrDefault().FunctionalCurrency = true;
                }
            }
            // If none is flagged as the country currency, the first functional one takes that
            // flag.
            if (!response.ReturnedObjectList.Any((Currency c) => c.CountryCurrency))
            {
                response.ReturnedObjectList.Where((Currency c) => c.FunctionalCurrency).FirstOrDefault().CountryCurrency = true;
            }
            return response;
        }

        public async static Task<Response<Currency>> GetInvoiceCurrencies(Invoice invoice)
        {
            Response<Currency> response = await new CurrencyModel().Get(invoice.CompanyCode, invoice.CostCenterCode, invoice.InvoiceCode);
            return response;
        }

        /// <summary>
        /// The temporary invoice's stored currencies are deleted first. When the invoice has none
        /// to insert, the delete response is what comes back.
        /// </summary>
        public async static Task<Response<Currency>> InsertInvoiceCurrencies()
        {
            CurrencyModel currencyModel = new CurrencyModel();
            Response<Currency> response = await currencyModel.Delete(AppRepository.invoiceHeaderTemporary);
            if (response.Error)
            {
                return response;
            }
            if (AppRepository.invoiceHeaderTemporary.Currencies != null && AppRepository.invoiceHeaderTemporary.Currencies.Count > 0)
            {
                response = await currencyModel.InsertInvoiceCurrencies(AppRepository.invoiceHeaderTemporary);
            }
            return response;
        }

        /// <summary>
        /// Converts through the rates as amount × origin rate ÷ destination rate: 100 at origin
        /// rate 58 into destination rate 1 gives 5800. A zero amount, or matching trimmed currency
        /// codes, returns the amount unchanged without reading either rate.
        /// </summary>
        public static decimal CurrencyConverter(decimal originAmount, Currency originCurrency, Currency destinationCurrency)
        {
            if (originAmount == 0m)
            {
                return originAmount;
            }
            if (originCurrency.CurrencyCode.Trim().Equals(destinationCurrency.CurrencyCode.Trim()))
            {
                return originAmount;
            }
            return originAmount * originCurrency.Rate / destinationCurrency.Rate;
        }
    }
}
