/*
 * Builds SQL text for the card voucher table VOUCHERS_TARJETAS and runs it through BaseModel,
 * using the connection settings from AppRepository.GetSettings(). GetAll reads open vouchers for
 * one company and date range. It joins the cashbox table for a display name and narrows the rows
 * with optional filters. CloseBatchOperations, MarkAsReturned, MarkAsCanceled and MarkAsClosed
 * each set one boolean column with UPDATE ... RETURNING *, so the response carries the rows as
 * changed. Text values are quoted through EscapeSql, while numbers and booleans are formatted
 * straight into the statement.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;
namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// CUSTOMS
    /// </summary>
    public class CardReaderModel
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal; for example,
        /// O'Neil becomes O''Neil. A null value stays null and interpolates as empty text.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// An empty cardNumber, cashboxCode, lotNumber or cardType, a returned or canceled of -1,
        /// and a supplier of 0 or less each mean that filter is left out. The database casts
        /// fromDate and toDate to dates, so they must be in a form it parses. BETWEEN makes both
        /// ends of the range inclusive.
        /// </summary>
        public async Task<Response<CardReaderOperation>> GetAll(string companyCode, string fromDate, string toDate, string cardNumber = "", string cashboxCode = "", string lotNumber = "", string cardType = "", int returned = -1, int canceled = -1, int supplier = 0)
        {
            // Only rows with CERRADO = false are read, so closed vouchers never show here. The
            // LEFT JOIN keeps vouchers whose cashbox has no INV_CAJAS row; for those,
            // FiscalCashbox falls back to 0 through coalesce.
            string query = "SELECT V.FECHA_HORA_SERVIDOR::DATE AS Date, " +
                "TO_CHAR(V.FECHA_HORA_SERVIDOR, 'hh:mi:ss AM')::VARCHAR(15) AS Hour, " +
                "(TRIM(V.CAJA_COD) || ' - ' || TRIM(C.CAJA_NOM))::VARCHAR(100) as Cashbox, V.TIPO_TARJETA as CardType, " +
                "V.NUMERO_TARJETA as CardNumber, V.NOMBRE_PROPIETARIO as Owner, V.MONTO_APLICADO as Amount, " +
                "CASE WHEN V.DEVUELTO THEN 1 ELSE 0 END::SMALLINT AS Returned, " +
                "CASE WHEN V.ANULADO THEN 1 ELSE 0 END::SMALLINT AS Canceled, " +
                "CASE WHEN host = 6 then 'CREDITO' WHEN host = 7 then 'DEBITO' WHEN host = 8 then 'AMEX' WHEN host = 9 then 'DEBITO' WHEN host = 10 then 'PEAJE' WHEN host = 11 then 'TPAGO' WHEN host = 12 then 'OTRO' ELSE '' END::VARCHAR(15) AS HostName, " +
                "V.NUMERO_AUTORIZACION as AuthNumber, coalesce(v.LOTE, 0) as LotNumber, V.NUMERO_REFERENCIA as ReferenceNumber, " +
                "V.HOST as Host, V.ID_TERMINAL as TerminalId, V.CAJA_COD as CashboxCode, V.CODIGO::INTEGER as Code, V.PROVEEDOR as Supplier," +
                "V.ID_TRANSACCION as TransactionId, V.REFERENCIA_RECUPERACION as RecoveryReference, v.IMPRESION as Print, v.Firma_Digital as DigitalSignature, " +
                "coalesce(c.caja_fiscal, 0)::smallint as FiscalCashbox, v.IDENTIFICADOR_APLICACION as ApplicationIdentifier, v.ID_COMERCIO as CommerceId," +
                "v.monto_itbis as TaxAmount,v.MODO_TRANSACCION as TransactionMode, V.CERRADO as Closed " +
                "FROM VOUCHERS_TARJETAS V " +
                "LEFT JOIN INV_CAJAS C ON C.CIA_CODIGO = V.CIA_CODIGO AND C.CAJA_COD = V.CAJA_COD " +
                $"WHERE V.CIA_CODIGO = '{ EscapeSql(companyCode) }' AND V.CERRADO = false AND V.FECHA_HORA_SERVIDOR::DATE BETWEEN '{ EscapeSql(fromDate) }' AND '{ EscapeSql(toDate) }'";
            if (!string.IsNullOrEmpty(cashboxCode))
            {
                query += $" AND V.CAJA_COD = '{ EscapeSql(cashboxCode) }'";
            }
            if (!string.IsNullOrEmpty(cardNumber))
            {
                // Matches a substring of the stored number: '1234' matches any card number that
                // contains 1234.
                query += $" AND V.NUMERO_TARJETA LIKE '%{ EscapeSql(cardNumber) }%'";
            }
            if (!string.IsNullOrEmpty(lotNumber))
            {
                // int.Parse throws FormatException for text such as "A1", so the call fails before
                // any query is sent. A null LOTE is compared as lot 0.
                query += $"AND coalesce(v.LOTE,0) = {int.Parse(lotNumber) }";
            }
            if (!string.IsNullOrEmpty(cardType))
            {
                // The match runs the other way from the card number filter: the stored card type
                // must appear inside the given text, ignoring case. So "VISA/MASTERCARD" matches
                // rows typed VISA or MASTERCARD.
                query += $" AND UPPER('{ EscapeSql(cardType) }') LIKE UPPER('%' || V.TIPO_TARJETA || '%')";
            }
            if (returned != -1)
            {
                // 1 means true and any other value except -1 means false. The C# bool interpolates
                // as True or False, which the database reads as a boolean literal.
                query += $" AND V.DEVUELTO = { (returned == 1 ? true : false) }";
            }
            if (canceled != -1)
            {
                query += $" AND V.ANULADO = { (canceled == 1 ? true : false) }";
            }
            if (supplier > 0)
            {
                query += $" AND V.PROVEEDOR = { supplier }";
            }
            // Ordering by server time and then by CODIGO keeps the order fixed when two vouchers
            // share a timestamp.
            query += " ORDER BY V.FECHA_HORA_SERVIDOR, V.CODIGO";
            return await BaseModel.GetList<CardReaderOperation>(AppRepository.GetSettings(), query);
        }

        /// <summary>
        /// Closes, in one statement, every still-open voucher of one batch on one terminal and
        /// merchant; the returned rows are the ones just closed. A null TerminalID or MerchantID
        /// becomes 0, and non-numeric text throws before any query is sent. MerchantID is parsed as
        /// a BigInteger, so values beyond the long range still parse.
        /// </summary>
        public async Task<Response<CardReaderOperation>> CloseBatchOperations(Closure closure)
        {
            var query = "UPDATE VOUCHERS_TARJETAS SET cerrado = true" +
                $" WHERE lote = { closure.Batch }" +
                $" AND id_terminal = { Convert.ToInt32(closure.TerminalID ?? "0") }" +
                $" AND id_comercio = { System.Numerics.BigInteger.Parse(closure.MerchantID?? "0")}" +
                " AND cerrado = false" +
                " RETURNING *;";
            return await BaseModel.Update<CardReaderOperation>(AppRepository.GetSettings(), query);
        }

        /// <summary>
        /// Matches on the voucher code alone, so company, batch and closed state do not limit which
        /// rows change.
        /// </summary>
        public async Task<Response<CardReaderOperation>> MarkAsReturned(CardReaderOperation cardReaderOperation)
        {
            var query = "UPDATE VOUCHERS_TARJETAS SET devuelto = true" +
                $" WHERE codigo = { cardReaderOperation.Code }" +
                " RETURNING *;";
            return await BaseModel.Update<CardReaderOperation>(AppRepository.GetSettings(), query);
        }

        public async Task<Response<CardReaderOperation>> MarkAsCanceled(CardReaderOperation cardReaderOperation)
        {
            var query = "UPDATE VOUCHERS_TARJETAS SET anulado = true" +
                $" WHERE codigo = { cardReaderOperation.Code }" +
                " RETURNING *;";
            return await BaseModel.Update<CardReaderOperation>(AppRepository.GetSettings(), query);
        }

        /// <summary>
        /// Unlike CloseBatchOperations, this closes vouchers by code whether or not the rest of
        /// their batch is still open.
        /// </summary>
        public async Task<Response<CardReaderOperation>> MarkAsClosed(CardReaderOperation cardReaderOperation)
        {
            var query = "UPDATE VOUCHERS_TARJETAS SET cerrado = true" +
                $" WHERE codigo = { cardReaderOperation.Code }" +
                " RETURNING *;";
            return await BaseModel.Update<CardReaderOperation>(AppRepository.GetSettings(), query);
        }
    }
}
