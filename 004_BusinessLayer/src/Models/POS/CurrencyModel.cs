/*
 * Reads currency data from sis_monedas, together with the latest company rates and the per-invoice
 * currency rows, and writes and deletes those invoice rows. Each method builds PostgreSQL text,
 * escapes string values by doubling single quotes, and passes the text to DataLayer.BaseModel with
 * AppRepository.GetSettings(). InsertInvoiceCurrencies and Delete use the same invoice key in
 * inv_mov_mone: company, cost center, transaction '3' and invoice code.
 */
using BusinessLayer.Repositories.POS;
using System.Threading.Tasks;
using System.Globalization;

namespace BusinessLayer.Models.POS
{
    public class CurrencyModel
    {
        /// <summary>
        /// table_name and fields are used only by the parameterless Get.
        /// </summary>
        readonly string table_name = "sis_monedas";
        readonly string fields = "TRIM(mon_codigo) as CurrencyCode, TRIM(mon_nombre) as Name, mon_estado as Status, mon_tasa as Rate, TRIM(COALESCE(mon_simbolo, '')) as Symbol, TRIM(mon_factor) as Factor, mon_id as CurrencyId, mon_moneda_pais as CountryCurrency, mon_usarencaja as UseInCashbox, mon_usarencompra as UseInPurchase, mon_usarenfacturacion as UseInBilling, TRIM(mon_descripcioncorta) as ShortDescription";

        /// <summary>
        /// Method to get currency list.
        /// </summary>
        public async Task<Entities.Response<Entities.POS.Currency>> Get()
        {
            string query = $"SELECT {fields} FROM {table_name} WHERE mon_estado = 'A' ORDER BY mon_id ASC;";

            return await DataLayer.BaseModel.GetList<Entities.POS.Currency>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Method to get currency list.
        /// </summary>
        /// <param name="company">Company entity.</param>
        public async Task<Entities.Response<Entities.POS.Currency>> Get(Entities.POS.Company company)
        {
            string query = 
                $"SELECT TRIM(m.mon_codigo) as CurrencyCode, TRIM(m.mon_nombre) as Name, m.mon_estado as Status, TRIM(COALESCE(m.mon_simbolo, '')) as Symbol, " +
                $"m.mon_id as CurrencyId, m.mon_moneda_pais as CountryCurrency, m.mon_usarencaja as UseInCashbox, m.mon_usarencompra as UseInPurchase, m.mon_usarenfacturacion as UseInBilling, " +
                $"TRIM(m.mon_descripcioncorta) as ShortDescription, (m.mon_id = {company.LocalCurrencyId}) as LocalCurrency, " + 
                $"(m.mon_id = {company.FunctionalCurrencyId}) as FunctionalCurrency, (m.mon_id = {company.SecondCurrencyId}) as SecondCurrency, " +
                $"COALESCE(h.mon_fecha, NOW())::DATE as LastModifiedDate, COALESCE(h.mon_factor, TRIM(m.mon_factor)) as Factor, COALESCE(h.mon_tasa, m.mon_tasa) as Rate " +
                $"FROM sis_monedas m " +
                $"LEFT JOIN (" +
                   $"SELECT DISTINCT ON (mon_id) mon_id, mon_fecha, mon_factor, mon_tasa " +
                   $"FROM inv_hist_mone " +
                   $"WHERE cia_codigo = '{EscapeSql(company.CompanyCode)}' " +
                   $"ORDER BY mon_id, mon_fecha DESC, mon_datetime DESC" +
                $") h ON m.mon_id = h.mon_id " +
                $"WHERE m.mon_estado = 'A' AND ({company.MultiCurrencyBilling} = TRUE OR m.mon_id = {company.FunctionalCurrencyId}) ORDER BY m.mon_id ASC;";

            return await DataLayer.BaseModel.GetList<Entities.POS.Currency>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Method to get currency list by invoice.
        /// </summary>
        /// <param name="companyCode">Code of the company.</param>
        /// <param name="costCenterCode">Code of the cost center.</param>
        /// <param name="invoiceCode">Code of the invoice.</param>
        public async Task<Entities.Response<Entities.POS.Currency>> Get(string companyCode, string costCenterCode, string invoiceCode)
        {
            string query = $"SELECT TRIM(COALESCE(m.mon_nombre,'')) as Name, COALESCE(m.mon_estado,'A') as Status, TRIM(COALESCE(m.mon_simbolo,'')) as Symbol, TRIM(COALESCE(m.mon_factor, '')) as Factor, " +
                           $"COALESCE(m.mon_id, 0) as CurrencyId, COALESCE(m.mon_moneda_pais, false) as CountryCurrency, COALESCE(m.mon_usarencaja, false) as UseInCashbox, COALESCE(m.mon_usarencompra, false) as UseInPurchase, COALESCE(m.mon_usarenfacturacion, false) as UseInBilling, " +
                           $"TRIM(COALESCE(m.mon_descripcioncorta, '')) as ShortDescription, TRIM(h.mon_codigo) as CurrencyCode, h.cia_codigo as CompanyCode, h.numcen as CostCenterCode, h.mov_codigo as InvoiceCode, " +
                           $"h.mon_tasa as Rate, h.mon_monto as Amount, h.mov_transaccion as TransactionCode " +
                           $"FROM inv_mov_mone h " +
                           $"LEFT JOIN sis_monedas m ON(m.mon_codigo = h.mon_codigo AND m.mon_estado = 'A') " +
                           $"WHERE h.cia_codigo = '{EscapeSql(companyCode)}' AND h.numcen = '{EscapeSql(costCenterCode)}' AND h.mov_transaccion = '3' AND h.mov_codigo = '{EscapeSql(invoiceCode)}' ORDER BY mon_nombre;";

            return await DataLayer.BaseModel.GetList<Entities.POS.Currency>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Method to insert invoice currencies.
        /// </summary>
        /// <param name="invoice">InvoiceHeaderTemporary entity.</param>
        public async Task<Entities.Response<Entities.POS.Currency>> InsertInvoiceCurrencies(Entities.POS.InvoiceHeaderTemporary invoice)
        {
            string valores = "";

            foreach(Entities.POS.Currency currency in invoice.Currencies)
            {
                if(valores != string.Empty)
                {
                    valores += ",";
                }
                valores += $" ('{EscapeSql(invoice.CompanyCode)}','3','{EscapeSql(invoice.InvoiceCode)}','{EscapeSql(currency.CurrencyCode.Trim())}',"+
                           string.Format(CultureInfo.InvariantCulture, "{0},{1},'{2}',{3})", currency.Rate, currency.Amount, EscapeSql(invoice.CostCenterCode), currency.CurrencyId);
            }

            string query = $"INSERT INTO inv_mov_mone (cia_codigo, mov_transaccion, mov_codigo, mon_codigo, mon_tasa, mon_monto, numcen, mon_id) VALUES {valores};";

            return await DataLayer.BaseModel.InsertList<Entities.POS.Currency>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Method to delete invoice currencies.
        /// </summary>
        /// <param name="invoice">InvoiceHeaderTemporary entity.</param>
        public async Task<Entities.Response<Entities.POS.Currency>> Delete(Entities.POS.InvoiceHeaderTemporary invoice)
        {
            string query = $"DELETE FROM inv_mov_mone WHERE cia_codigo = '{EscapeSql(invoice.CompanyCode)}' AND numcen = '{EscapeSql(invoice.CostCenterCode)}' AND mov_transaccion = '3' AND mov_codigo = '{EscapeSql(invoice.InvoiceCode)}';";

            return await DataLayer.BaseModel.Delete<Entities.POS.Currency>(AppRepository.GetSettings(), query, true);
        }
        /// <summary>
        /// Method to get currency rate list.
        /// </summary>
        /// <param name="company">Company entity.</param>
        /// <param name="originCurrency">Origin currency.</param>
        public async Task<Entities.Response<Entities.POS.CurrencyRate>> GetRates(Entities.POS.Company company, int originCurrency)
        {
            string query = $"SELECT r.id as RelationId, r.mon_id_origen as OriginCurrencyId, r.mon_id_destino as DestinationCurrencyId, r.mon_factor as Factor, COALESCE(r.mon_tasa) as Rate, r.fecha as RelationDate FROM sis_relacion_monedas r" +
                       $" WHERE r.mon_id_origen = {originCurrency};";

            return await DataLayer.BaseModel.GetList<Entities.POS.CurrencyRate>(AppRepository.GetSettings(), query, true);
        }

        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
