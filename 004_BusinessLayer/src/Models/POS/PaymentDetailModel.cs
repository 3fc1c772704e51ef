/*
 * Reads and writes invoice payment lines in inv_mov_detalle_pago. Get returns every row with no
 * filter. InsertAll turns an invoice's PaymentDetails into one multi-row INSERT that returns the
 * stored rows, and both methods use the same aliased column list.
 */
using BusinessLayer.Repositories.POS;
using DataLayer;
using Entities;

namespace BusinessLayer.Models.POS
{
    public class PaymentDetailModel
    {
        private readonly string table_name = "inv_mov_detalle_pago";
        private readonly string fields = "cia_codigo as CompanyCode, numcen as CostCenterCode, mov_transaccion as TransactionCode, mov_codigo as InvoiceCode, " +
                                         "documento_tipo as DocumentType, documento_numero as DocumentNumber, monto as Amount, banco_codigo as BankCode, " +
                                         "tarjeta_tipo_id as CardTypeId, tarjeta_vencimiento as CardExpiration, tarjeta_nombre as CardName, cheque_referencia as ChequeReference";

        public async System.Threading.Tasks.Task<Response<Entities.POS.PaymentDetail>> Get()
        {
            var sql = "SELECT " + fields + " FROM " + table_name;
            return await BaseModel.GetList<Entities.POS.PaymentDetail>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        public async System.Threading.Tasks.Task<Response<Entities.POS.PaymentDetail>> InsertAll(Entities.POS.InvoiceHeaderTemporary invoice)
        {
            var values = "";
            // Builds one parenthesised row for each payment; a comma goes before every row but the
            // first, so two payments give " (...), (...)".
            foreach (var x in invoice.PaymentDetails)
            {
                if (values != string.Empty)
                {
                    values += ",";
                }
                // Company, cost center and invoice code come from the invoice and the transaction
                // code is always '3'. Amount is formatted with the invariant culture and left
                // unquoted, so 12.5 is written as 12.5 whatever the machine's culture; the other
                // text columns go through Quote.
                values += " ('" + Quote(invoice.CompanyCode) + "'," +
                          "'" + Quote(invoice.CostCenterCode) + "'," +
                          "'3'," +
                          "'" + Quote(invoice.InvoiceCode) + "'," +
                          "'" + Quote(x.DocumentType) + "'," +
                          "'" + Quote(x.DocumentNumber) + "'," +
                          "" + System.Convert.ToString(x.Amount, System.Globalization.CultureInfo.InvariantCulture) + "," +
                          "'" + Quote(x.BankCode) + "'," +
                          "'" + Quote(x.CardTypeId) + "'," +
                          "'" + Quote(x.CardExpiration) + "'," +
                          "'" + Quote(x.CardName) + "'," +
                          "'" + Quote(x.ChequeReference) + "', " +
                          "" + x.ManualCardPayment + ")";
            }
            var sql = "INSERT INTO " + table_name + " (cia_codigo, numcen, mov_transaccion, mov_codigo, documento_tipo, documento_numero, monto, banco_codigo, tarjeta_tipo_id, tarjeta_vencimiento, tarjeta_nombre, cheque_referencia, pago_manual_tarjeta) VALUES" +
                      values + 
                      " RETURNING " + fields;
            return await BaseModel.InsertList<Entities.POS.PaymentDetail>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        /// <summary>
        /// Doubles single quotes; null gives null.
        /// </summary>
        private static string Quote(object value)
        {
            return value?.ToString()?.Replace("'", "''");
        }
    }
}
