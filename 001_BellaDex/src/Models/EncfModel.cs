/*
 * Builds e-NCF numbers from a sequence range, checks whether a number is already used, and signs
 * invoices. The check runs against both the company's own records and the external provider. Get
 * is pure computation on an EcfSequence, and ValidateEncf runs a SQL lookup chosen by document
 * type. ValidateEncfProvider loads the company and its settings, then queries a provider chosen by
 * EncfProviderFactory; SignEcf signs through a provider chosen the same way. The DatabaseHelper is
 * shared with the CompanyModel and EcfSettingModel created on each call. One semaphore per
 * instance serialises signing.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MiroVia;
using MiroVia.Encf;
using BellaDex.Providers;
using BellaDex.Helpers;
using CYVINIX_Utilities;

namespace BellaDex.Models
{
    public class EncfModel
    {
        private DatabaseHelper cn;
        /// <summary>
        /// Created with a single slot, so only one SignEcf call runs at a time on a given
        /// EncfModel. Other instances each have their own semaphore.
        /// </summary>
        private readonly SemaphoreSlim semaphore;
        private string jsonInvoice;

        public EncfModel(DatabaseHelper databaseHelper)
        {
            cn = databaseHelper;
            semaphore = new SemaphoreSlim(1, 1);
            jsonInvoice  = @"
        {
            ""ecf"": ""E310000000074"",
            ""ecfType"": ""31"",
            ""incomeType"": ""01"",
            ""sequenceExpDate"": ""2025-12-31"",
            ""paymentCondition"": ""2"",
            ""sellerCode"": ""01"",
            ""invoiceNumber"": ""00010100007788"",
            ""issueDate"": ""2024-10-17"",
            ""paymentDeadline"": ""2024-10-24"",
            ""buyerRnc"": ""103003184"",
            ""buyerBusinessName"": """",
            ""totalTaxedAmount"": 0.85,
            ""totalItbis1"": 0.85,
            ""totalItbis2"": 0.00,
            ""totalItbis3"": 0,
            ""totalExemptAmount"": 0.00,
            ""itbisRate1"": 18,
            ""itbisRate2"": 0,
            ""itbisRate3"": 0,
            ""totalItbisAmount"": 0.15,
            ""totalItbisRate1"": 0.15,
            ""totalItbisRate2"": 0.00,
            ""totalItbisRate3"": 0,
            ""invoiceTotalAmount"": 1.00,
            ""totalDueAmount"": 1.00,
            ""discountAmount"": 0.00,
            ""items"": [
                {
                    ""itemDescription"": ""DE"",
                    ""itemQuantity"": 1.00,
                    ""unitMeasure"": 43,
                    ""unitPrice"": 0.8475,
                    ""itemAmount"": 0.85,
                    ""taxCategory"": 4,
                    ""itbis"": 0.1500,
                    ""discounts"": []
                }
            ],
            ""payments"": [
                {
                    ""type"": 4,
                    ""amount"": 1.00
                }
            ],
            ""invoiceDiscounts"": []
        }";
        }

        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        public Encf Get(EcfSequence ecfSequence)
        {
            // Falls back to InitialSequence when CurrentSequence is zero or outside
            // [InitialSequence, FinalSequence]. Example: with initial 1 and final 100, current 0
            // gives 1 and current 74 gives 74.
            int currentSequence = (ecfSequence.CurrentSequence >= ecfSequence.InitialSequence && ecfSequence.CurrentSequence <= ecfSequence.FinalSequence && ecfSequence.CurrentSequence != 0) ? ecfSequence.CurrentSequence : ecfSequence.InitialSequence;
            // Joins Serie, type and the number padded to ten digits: Serie E, type 31 and number
            // 74 give E310000000074. PadLeft does not cut a number longer than ten digits.
            string encfNumber = ecfSequence.Serie + ecfSequence.Type + currentSequence.ToString().PadLeft(10, '0');

            Encf encf = new()
            {
                Sequence = currentSequence,
                SequenceId = ecfSequence.Id,
                Serie = ecfSequence.Serie ?? string.Empty,
                Type = ecfSequence.Type ?? string.Empty,
                ExpirationDate = ecfSequence.ExpirationDate,
                EncfNumber = encfNumber,
            };

            // Alert turns on when the remaining count, FinalSequence minus the current number, is
            // at most AlertSequence; an AlertSequence of zero or less keeps it off. Example: final
            // 100, current 95 and AlertSequence 10 leave 5, so Alert is true.
            encf.Alert = ecfSequence.AlertSequence > 0 && ecfSequence.AlertSequence >= (ecfSequence.FinalSequence - currentSequence) ? true : false;
            // The warning text is built only when Alert is set; otherwise Message is empty.
            encf.Message = encf.Alert ? "Está llegando al límite de e-NCF para el tipo: " + ecfSequence.Type + ".\n" +
                $"La secuencia actual es: {currentSequence}.\n" +
                $"La secuencia final es: {ecfSequence.FinalSequence}.\n" +
                $"Secuencias disponibles: {ecfSequence.FinalSequence - currentSequence}.\n" +
                $"Fecha de vencimiento: {ecfSequence.ExpirationDate.Date.ToString("yyyy-MM-dd")}." : 
                string.Empty;

            return encf;
        }

        public async Task<ValidateNcf?> ValidateEncf(string companyCode, Encf encf)
            => await ValidateEncf(companyCode, encf.EncfNumber, encf.Type);

        public async Task<ValidateNcf?> ValidateEncf(string companyCode, string encfNumber, string type)
        {
            string query = "";

            // The type code picks the table searched. Types 31, 32, 44, 45 and 46 look in sales
            // history, 41 and 43 in payable invoices, and 33 and 34 in receivable and inventory
            // movements.
            if (new string[] { "31", "32", "44", "45", "46" }.Contains(type))
            {
                query = @"SELECT mov_ncf as Ncf, mov_codigo as DocumentCode, numcen as CostCenterCode, mov_fecha as Date, ''::text as TransactionCode, 'El NCF: ' || mov_ncf || ' ya existe para la factura: ' || mov_codigo || ' del centro de costo: ' || numcen || ' de fecha: ' || mov_fecha as Message FROM vtas.h_ventas WHERE cia_codigo = '" + EscapeSql(companyCode) + @"' AND mov_ncf = '" + EscapeSql(encfNumber) + "'";
            }
            else if (new string[] { "41", "43" }.Contains(type))
            {
                query = @"SELECT fact_ncf as Ncf, fact_tipo||fact_codigo as DocumentCode, ''::text as CostCenterCode, fact_fecha as Date, ''::text as TransactionCode, 'El NCF: ' || fact_ncf || ' ya existe para la factura: ' || fact_tipo || fact_codigo || ' de fecha: ' || fact_fecha as Message FROM cxp_facturas WHERE cia_codigo = '" + EscapeSql(companyCode) + @"' AND fact_ncf = '" + EscapeSql(encfNumber) + "'";
            }
            else if (new string[] { "33", "34" }.Contains(type))
            {
                // Unions receivable movements with transaction NC, ND or RI and inventory
                // movements with transaction 4. Both parts compare the trimmed stored NCF, so
                // stored values with surrounding spaces still match.
                query = @"SELECT mov_ncf as Ncf, mov_transaccion as TransactionCode, mov_codigo as DocumentCode, mov_fecha as Date, numcen as CostCenterCode, 'El NCF: ' || mov_ncf || ' ya existe para el documento de CXC: ' || mov_transaccion || '-' || mov_codigo || ' para el centro de costo ' || numcen || ' de fecha: ' || mov_fecha as Message FROM cxc_mov_head WHERE cia_codigo = '" + EscapeSql(companyCode) + @"' AND mov_transaccion IN('NC', 'ND', 'RI') AND TRIM(mov_ncf) = '" + EscapeSql(encfNumber) + @"' UNION ALL SELECT mov_ncf as Ncf, mov_transaccion as TransactionCode, mov_codigo as DocumentCode, mov_fecha as Date, numcen as CostCenterCode, 'El NCF: ' || mov_ncf || ' ya existe para el documento de CXC: ' || mov_transaccion || '-' || mov_codigo || ' del centro de costo: ' || numcen || ' de fecha: ' || mov_fecha as Message FROM inv_mov_head WHERE cia_codigo = '" + EscapeSql(companyCode) + @"' AND mov_transaccion = '4' AND TRIM(mov_ncf) = '" + EscapeSql(encfNumber) + "'";
            }

            // Only the first matching row is returned. A non-null result means the number is
            // already recorded, and its Message names the document that holds it.
            return (await cn.ExecuteQueryAsync<ValidateNcf>(query)).FirstOrDefault();
        }

        public async Task<ValidateNcf?> ValidateEncfProvider(string companyCode, Encf encf)
        {
            try
            {
                CompanyModel cm = new CompanyModel(cn);
                EcfSettingModel csm = new EcfSettingModel(cn);
                var company = await cm.Get(companyCode);
                var ecfSetting = await csm.Get(companyCode);

                // Without either record there is nothing to send to the provider, so the result is
                // the same null as for a free number.
                if (company == null || ecfSetting == null)
                {
                    return null;
                }

                var provider = EncfProviderFactory.CreateProvider(ecfSetting);
                var result = await provider.ValidateEcfExistsAsync(company, ecfSetting, encf.EncfNumber);

                if (result.Exists)
                {
                    // Prefers the provider's Date, then SignedAt; when both are missing, Date
                    // becomes DateTime.MinValue instead of being parsed. DocumentCode likewise
                    // prefers Id over TrackId.
                    string resultDate = result.Date ?? result.SignedAt ?? string.Empty;
                    return new ValidateNcf
                    {
                        Ncf = encf.EncfNumber,
                        DocumentCode = result.Id ?? result.TrackId,
                        Date = string.IsNullOrEmpty(resultDate) ? DateTime.MinValue : DateUtil.StrToDatetime(resultDate),
                        Message = $"El e-NCF: " + encf.EncfNumber + " ya existe en el proveedor " + provider.ProviderName + " con estado: " + result.Status
                    };
                }

                return null;
            }
            catch (Exception ex)
            {
                // Any exception in the block, from the database or the provider, is written to a
                // log file keyed by the e-NCF and reported as null. Callers therefore cannot tell
                // a failed check from a free number.
                LogUtil.WriteToFile("\n****** VALIDATION PROVIDER ERROR ******\n" + ex.Message + "\n" + ex.StackTrace, "eNcfValidations", "eNCF_" + encf.EncfNumber);
                return null;
            }
        }

        public async Task<EncfSignResult> SignEcf(Company company, EcfSetting ecfSetting, Invoice invoice)
        {
            // Waits for the single slot before the provider is created, so concurrent SignEcf
            // calls on this instance queue up here.
            await semaphore.WaitAsync();
            try
            {
                var provider = EncfProviderFactory.CreateProvider(ecfSetting);
                return await provider.SignEcfAsync(company, ecfSetting, invoice);
            }
            finally
            {
                // Releasing in finally frees the slot even when the provider throws. Without it,
                // every later SignEcf on this instance would wait forever.
                semaphore.Release();
            }
        }
    }
}
