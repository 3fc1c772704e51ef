/*
 * Persists card payment vouchers in vouchers_tarjetas and ties them to the sales transactions they
 * paid. InsertVoucher stores a new voucher and returns its generated key. The Update overloads
 * later stamp mov_secuencia and mov_transaccion onto existing rows, either one at a time or as a
 * batch for an invoice. Get finds a transaction's voucher by those two columns. Text goes through
 * Escape, and decimals are formatted with the invariant culture.
 */
using Entities.POS;
using DataLayer;
using BusinessLayer.Repositories.POS;
using Entities;
using System.Collections.Generic;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class VouchersModel
    {
        private readonly string table_name = "vouchers_tarjetas";
        public readonly string fields = "codigo AS ID,tipo_tarjeta AS CartType, numero_tarjeta AS CardNumber, modo_transaccion AS TransactionMode, " +
                                        "identificador_aplicacion AS ApplicationID, fecha_hora AS Date, numero_autorizacion AS AuthorizationNumber, " +
                                        "id_terminal AS TerminalID, numero_referencia AS ReferenceNumber, referencia_recuperacion AS ReferenceRecoveringID, " +
                                        "id_transaccion AS VoucherTransactionID, version_aplicacion AS ApplicationVersion, cia_codigo AS CompanyCode, caja_cod AS CashBoxCode, " +
                                        "usua_item AS UserID, usua_nombre AS UserName, nombre_propietario AS OwnerName, cantidad_cuotas AS Dues, " +
                                        "fecha_hora_servidor AS ServerDateTime, monto_aplicado AS AppliedAmount, host AS Host, anulado AS Void, " +
                                        "devuelto AS Refunded, mov_secuencia AS TransactionID, mov_transaccion AS TransationType, forma_pago AS PaymentWay, " +
                                        "proveedor AS Provider, impresion AS Printing, firma_digital AS DigitalSign,lote AS Lot,cerrado AS Closed, monto_itbis AS TaxAmount, id_comercio AS MerchandID, codigo_original AS OriginalCode ";

        public async Task<Response<Vouchers>> Get(string TransactionType, int TransactionID)
        {
            // Matches on both the quoted transaction type and the numeric sequence, which is the
            // pair the Update methods write.
            string sql = "SELECT " + this.fields +
                        "  FROM " + this.table_name + "  WHERE mov_transaccion = '" + TransactionType?.Replace("'", "''") +"' " +
                        $" AND mov_secuencia = {TransactionID}";
            return await BaseModel.Get<Vouchers>(AppRepository.GetSettings(), sql);
        }

        public async Task<Response<Vouchers>> InsertVoucher(string companyCode, Vouchers voucher, string cashboxCode, int UserID, string UserName)
        {
            string sql = "INSERT INTO vouchers_tarjetas (tipo_tarjeta,numero_tarjeta,modo_transaccion,identificador_aplicacion,fecha_hora,numero_autorizacion,id_terminal,numero_referencia,referencia_recuperacion,id_transaccion,version_aplicacion,cia_codigo,caja_cod,usua_item,usua_nombre,nombre_propietario,monto_aplicado,host,forma_pago,proveedor,impresion,firma_digital,monto_itbis,id_comercio,lote) " +
                         "VALUES('" + Escape(voucher.CardType) + "','" + Escape(voucher.CardNumber) + "','" + Escape(voucher.TransactionMode) + "','" + Escape(voucher.ApplicationID) + "'," +
                         $"'{voucher.ServerDateTime.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)}'," +
                         $"'{Escape(voucher.AuthorizationNumber)}',{voucher.TerminalID},{voucher.ReferenceNumber},'{Escape(voucher.ReferenceRecoveringID)}',{voucher.TransactionID}," +
                         $"'{Escape(voucher.ApplicationVersion)}','{companyCode?.Replace("'", "''")}','{cashboxCode?.Replace("'", "''")}',{UserID},'{UserName?.Replace("'", "''")}'," +
                         $"'{Escape(voucher.OwnerName)}',{Convert.ToString(voucher.AppliedAmount, CultureInfo.InvariantCulture)},{voucher.Host}," +
                         $"{voucher.PaymentWay},{voucher.Provider},'{Escape(voucher.Printing)}','{Escape(voucher.DigitalSign)}',{Convert.ToString(voucher.TaxAmount, CultureInfo.InvariantCulture)},{voucher.MerchandID},{voucher.Lot}) " +
                         "RETURNING CODIGO::integer AS ID";
            // Replaces U+202F and U+00A0 with ordinary spaces throughout the statement, including
            // inside quoted values such as OwnerName.
            sql = sql.Replace('\u202F', ' ').Replace('\u00A0', ' ');

            return await BaseModel.Insert<Vouchers>(AppRepository.GetSettings(), sql);
        }

        public async Task<Response<Vouchers>> Update(Vouchers voucher)
        {
            // Filtering by both company and codigo updates only the voucher with that key within
            // that company.
            string sql = $"UPDATE vouchers_tarjetas SET mov_secuencia = {voucher.TransactionID}, mov_transaccion = '{Escape(voucher.TransationType)}' WHERE cia_codigo = '{Escape(voucher.CompanyCode)}' AND codigo = {voucher.ID}";

            return await BaseModel.Update<Vouchers>(AppRepository.GetSettings(), sql);
        }

        public async Task<Response<Vouchers>> Update(List<Vouchers> vouchers, InvoiceHeaderTemporary invoice)
        {
            string sql = "";
            // Builds one UPDATE per voucher, each ending in a semicolon, and sends them all as one
            // batch. Every voucher gets the invoice's InvoiceId and the fixed type '3'.
            foreach (var item in vouchers)
            {
                sql += $"UPDATE vouchers_tarjetas SET mov_secuencia = {invoice.InvoiceId}, mov_transaccion = '3' WHERE cia_codigo = '{Escape(invoice.CompanyCode)}' AND codigo = {item.ID};";
            }

            // An empty list yields no SQL, so an empty Response is returned without contacting the
            // database.
            if (string.IsNullOrEmpty(sql)) return new Response<Vouchers>();

            return await BaseModel.Update<Vouchers>(AppRepository.GetSettings(), sql);
        }

        private static string Escape(object value)
        {
            return value?.ToString()?.Replace("'", "''");
        }

    }
}
