/*
 * Stores and reads a cashier's balancing for a cash box. It writes a summary row to inv_cuadres,
 * and detail rows for counted denominations to inv_desglose_cuadre and for foreign currencies to
 * inv_cuadre_monedas. Each statement is built as SQL text from CashboxBalancing key fields and
 * passed to BaseModel together with GetSettings(). Both detail tables are keyed by company,
 * cashier and balancing code, and each has a delete and an insert method over those same three
 * keys, so deleting before inserting replaces a balancing's detail instead of adding to it. The
 * read methods filter on the same keys and alias columns to entity property names.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace BusinessLayer.Models.POS
{
    public class CashierPreBalancingModel
    {
        /// <summary>
        /// Writes the summary through the database function FN_EDITAR rather than a plain INSERT,
        /// passing it the table name, an assignment list, a match condition, a column list and a
        /// value list as string literals. The amounts come from both arguments: cash, card, bonus,
        /// cheque and other currencies from cashierPreBalancing, and returns, funds and RMA from
        /// cashboxBalancing.
        /// </summary>
        public async Task<Response<CashierPreBalancing>> InsertBalancing(CashboxBalancing cashboxBalancing, CashierPreBalancing cashierPreBalancing)
        {
            string fields = "cia_codigo,caje_codigo,cuad_codigo,cuad_secuencia,caje_nombre,cuad_fecha,cuad_efectivo,cuad_tarjeta,cuad_devolucion,cuad_bonos,cuad_cheque,cuad_fondos,cuad_rma,cuad_otrmone";

            // This text ends up inside a literal of the outer SELECT, so quotes are doubled twice:
            // a company code A'B becomes A''''B here, A''B once the outer literal is read, and A'B
            // in the inner statement; the surrounding '' reduce to a single quote the same way.
            string conditionals = $" cia_codigo = ''{cashboxBalancing.CompanyCode?.Replace("'", "''''")}''" +
                                  $" AND cuad_secuencia = {cashboxBalancing.Sequence}";

            // Assignment list for the row matched by company and sequence; cuad_cierre is set to
            // 'A' here and appears in neither fields nor insertValues.
            string values = $" caje_nombre = ''{cashboxBalancing.CashierName?.Replace("'", "''''")}''," +
                            $" cuad_efectivo = {cashierPreBalancing.Cash}," +
                            $" cuad_tarjeta = {cashierPreBalancing.Card}," +
                            $" cuad_devolucion = {cashboxBalancing.ReturnsAmount}," +
                            $" cuad_bonos = {cashierPreBalancing.BonoClub}," +
                            $" cuad_cheque = {cashierPreBalancing.Cheque}," +
                            $" cuad_fondos = {cashboxBalancing.Funds}," +
                            $" cuad_rma = {cashboxBalancing.Rma}," +
                            $" cuad_otrmone = {cashierPreBalancing.OtherCurrencies}," +
                            $" cuad_cierre = ''A''";

            // Holds the fourteen values in the same order as the names in fields; the date is
            // formatted as yyyy-MM-dd with the invariant culture so the machine's culture does not
            // change it.
            string insertValues = $"''{cashboxBalancing.CompanyCode?.Replace("'", "''''")}'', ''{cashboxBalancing.CashierCode?.Replace("'", "''''")}'', ''{cashboxBalancing.CashboxBalancingCode?.Replace("'", "''''")}'', {cashboxBalancing.Sequence}, ''{cashboxBalancing.CashierName?.Replace("'", "''''")}'', ''{cashboxBalancing.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'', {cashierPreBalancing.Cash}, {cashierPreBalancing.Card}, {cashboxBalancing.ReturnsAmount}, {cashierPreBalancing.BonoClub}, {cashierPreBalancing.Cheque}, {cashboxBalancing.Funds}, {cashboxBalancing.Rma}, {cashierPreBalancing.OtherCurrencies}";

            // The five text arguments are wrapped in single quotes here, which is why every piece
            // above carries doubled quotes; the bare '' arguments are passed as empty strings.
            string sql = $"SELECT FN_EDITAR('inv_cuadres','{values}','','','{conditionals}','{fields}','{insertValues}','','')";

            Response<CashierPreBalancing> Resp = await BaseModel.Insert<CashierPreBalancing>(GetSettings(), sql, true);

            return Resp;
        }

        /// <summary>
        /// Like DeleteOtherCurrencies, this matches on company, cashier and balancing code, so only
        /// this cashier's rows with that code are removed.
        /// </summary>
        public async Task<Response<CashboxBalancing>> DeleteBreakdown(CashboxBalancing cashboxBalancing)
        {
            string query = $"DELETE FROM inv_desglose_cuadre WHERE cia_codigo = '{cashboxBalancing.CompanyCode?.Replace("'", "''")}' AND caje_codigo = '{cashboxBalancing.CashierCode?.Replace("'", "''")}' AND cuad_codigo = '{cashboxBalancing.CashboxBalancingCode?.Replace("'", "''")}'";

            Response<CashboxBalancing> Resp = await BaseModel.Delete<CashboxBalancing>(GetSettings(), query, true);

            return Resp;
        }

        public async Task<Response<Denomination>> InsertBreakdown(CashboxBalancing cashboxBalancing, List<Denomination> denominations)
        {
            string query = "";

            foreach (Denomination denomination in denominations)
            {
                // Each denomination adds one INSERT ending in a semicolon, so the whole list
                // reaches BaseModel.Insert as a single batch; an empty list leaves the query as an
                // empty string. MONTO is written from denomination.Total and is read back as
                // Amount by GetDenominations.
                query += $"INSERT INTO inv_desglose_cuadre (CIA_CODIGO,CAJE_CODIGO,CUAD_CODIGO,CODIGO,CANTIDAD,MONTO) VALUES('{cashboxBalancing.CompanyCode?.Replace("'", "''")}', '{cashboxBalancing.CashierCode?.Replace("'", "''")}', '{cashboxBalancing.CashboxBalancingCode?.Replace("'", "''")}', {denomination.Code}, {denomination.Quantity}, {denomination.Total}); ";
            }

            Response<Denomination> Resp = await BaseModel.Insert<Denomination>(GetSettings(), query, true);

            return Resp;
        }

        /// <summary>
        /// Matches the same three keys that InsertOtherCurrencies writes, so calling this first
        /// clears a balancing's currency rows before they are inserted again.
        /// </summary>
        public async Task<Response<CashboxBalancing>> DeleteOtherCurrencies(CashboxBalancing cashboxBalancing)
        {
            string query = $"DELETE FROM inv_cuadre_monedas WHERE cia_codigo = '{cashboxBalancing.CompanyCode?.Replace("'", "''")}' AND caje_codigo = '{cashboxBalancing.CashierCode?.Replace("'", "''")}' AND cuad_codigo = '{cashboxBalancing.CashboxBalancingCode?.Replace("'", "''")}'";

            Response<CashboxBalancing> Resp = await BaseModel.Delete<CashboxBalancing>(GetSettings(), query, true);

            return Resp;
        }

        public async Task<Response<Currency>> InsertOtherCurrencies(CashboxBalancing cashboxBalancing, List<Currency> currencies)
        {
            string query = "";

            foreach (Currency currency in currencies)
            {
                // Rate and amount use the invariant culture so the decimal separator is a period
                // whatever the current culture is; the currency code is quoted with its quotes
                // doubled.
                query += $"INSERT INTO inv_cuadre_monedas (CIA_CODIGO,CAJE_CODIGO,CUAD_CODIGO,MON_CODIGO,MON_TASA,MONTO) VALUES('{cashboxBalancing.CompanyCode?.Replace("'", "''")}', '{cashboxBalancing.CashierCode?.Replace("'", "''")}', '{cashboxBalancing.CashboxBalancingCode?.Replace("'", "''")}', '{currency.CurrencyCode?.Replace("'", "''")}', {currency.Rate.ToString(CultureInfo.InvariantCulture)}, {currency.Amount.ToString(CultureInfo.InvariantCulture)}); ";
            }

            Response<Currency> Resp = await BaseModel.Insert<Currency>(GetSettings(), query, true);

            return Resp;
        }

        public async Task<Response<Denomination>> GetDenominations(CashboxBalancing cashboxBalancing)
        {
            // Columns are aliased to Denomination property names; monto maps to Amount.
            string sql = $"SELECT cia_codigo as CompanyCode, caje_codigo as CashierCode, cuad_codigo as CashboxBalancingCode, codigo as Code, cantidad as Quantity, monto as Amount FROM inv_desglose_cuadre WHERE cia_codigo = '{cashboxBalancing.CompanyCode?.Replace("'", "''")}' AND caje_codigo = '{cashboxBalancing.CashierCode?.Replace("'", "''")}' AND cuad_codigo = '{cashboxBalancing.CashboxBalancingCode?.Replace("'", "''")}'";

            Response<Denomination> Resp = await BaseModel.GetList<Denomination>(GetSettings(), sql, true);             

            return Resp;
        }
        public async Task<Response<Currency>> GetOtherCurrencies(CashboxBalancing cashboxBalancing)
        {
            // Reads the currency rows back by the same three keys; mon_tasa maps to Rate and monto
            // to Amount.
            string sql = $"SELECT cia_codigo as CompanyCode, caje_codigo as CashierCode, cuad_codigo as CashboxBalancingCode, mon_codigo as CurrencyCode, mon_tasa as Rate, monto as Amount FROM inv_cuadre_monedas WHERE cia_codigo = '{cashboxBalancing.CompanyCode?.Replace("'", "''")}' AND caje_codigo = '{cashboxBalancing.CashierCode?.Replace("'", "''")}' AND cuad_codigo = '{cashboxBalancing.CashboxBalancingCode?.Replace("'", "''")}'";

            Response<Currency> Resp = await BaseModel.GetList<Currency>(GetSettings(), sql, true);             

            return Resp;
        }
    }
}
