/*
 * Reads numbered sequences from per-type and per-cashbox tables, advances them, and checks whether
 * an NCF value is already used by a stored document. Each method builds one SQL string and passes
 * it with the app settings to BaseModel. Table names get a suffix taken from a code and cleaned by
 * Identifier, and text values are embedded through Quote. The update methods take the current
 * value read earlier and advance a row only if it has not moved past that value.
 */
using BusinessLayer.Repositories.POS;
using DataLayer;
using Entities;
using System;
using System.Linq;

namespace BusinessLayer.Models.POS
{
    public class NcfModel
    {
        /// <summary>
        /// Lists header and detail rows for one company whose emission-to-expiration range covers
        /// the date and whose current value has not passed the final one. The detail table is
        /// chosen by type, so "01" reads dgii.d_secuenciancf_01. Rows come back earliest emission
        /// first.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<MiroVia.Ncf.NcfSequence>> GetAvailableSequences(string companyCode, string ncfTypeCode, DateTime date)
        {
            // The date is written as yyyy-MM-dd, and BETWEEN includes both ends, so a sequence
            // that expires on the given date still counts; a null request number comes back as 0.
            var sql =  "SELECT h.id as Id, h.cia_codigo as CompanyCode, coalesce(h.numero_solicitud, 0) as RequestNumber, h.fecha_emision as CreationDate, h.fecha_vencimiento as ExpirationDate, " +
                       "h.distribuir_por_caja as DistributeByCashbox, d.serie as Serie, d.secuencia_inicial as InitialSequence, d.secuencia_final as FinalSequence, d.secuencia_actual as CurrentSequence, d.secuencia_aviso as AlertSequence, d.cantidad_usada as UsedQuantity " +
                       "FROM dgii.h_secuenciancf h " +
                       "INNER JOIN dgii.d_secuenciancf_" + Identifier(ncfTypeCode) + " d ON(h.Id = d.Id) " +
                       "WHERE h.cia_codigo = '" + Quote(companyCode) + "' " +
                       $"AND '{date.ToString("yyyy-MM-dd")}' BETWEEN h.fecha_emision AND h.fecha_vencimiento AND d.secuencia_actual <= d.secuencia_final " +
                       "ORDER BY h.fecha_emision";
            return await BaseModel.GetList<MiroVia.Ncf.NcfSequence>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }
        /// <summary>
        /// Reads one row for the given id and type from the given cashbox's table, so cashbox "C1"
        /// reads dgii.d_secuenciancf_caja_C1; id is an int and is written into the text as a
        /// number.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<MiroVia.Ncf.NcfCashboxSequence>> GetCashboxSequence(string cashboxCode, string ncfTypeCode, int id)
        {
            var sql = "SELECT id as Id, cia_codigo as CompanyCode, tipo_ncf as NcfTypeCode, secuencia_inicial as InitialSequence, secuencia_final as FinalSequence, secuencia_actual as CurrentSequence, secuencia_aviso as AlertSequence " +
                      "FROM dgii.d_secuenciancf_caja_" + Identifier(cashboxCode) + $" WHERE id = {id}" + 
                      " AND tipo_ncf = '" + Quote(ncfTypeCode) + "'";
            return await BaseModel.Get<MiroVia.Ncf.NcfCashboxSequence>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        /// <summary>
        /// Stores the passed value plus one, not the column plus one. For example, passing 41
        /// leaves 42. Only a row not already past the passed value is updated, so of two callers
        /// that read the same value the second one updates nothing.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<MiroVia.Ncf.NcfCashboxSequence>> UpdateCashboxSequence(string cashboxCode, string ncfTypeCode, int id, int currentSequence)
        {
            // RETURNING sends back the row as it stands after the change, with the same aliases as
            // GetCashboxSequence, so the caller sees the new current value.
            var sql = string.Format("UPDATE dgii.d_secuenciancf_caja_" + Identifier(cashboxCode) + " SET secuencia_actual = {0} + 1 WHERE id = {1} AND tipo_ncf = '{2}' AND secuencia_actual <= {0} RETURNING id as Id, cia_codigo as CompanyCode, tipo_ncf as NcfTypeCode, secuencia_inicial as InitialSequence, secuencia_final as FinalSequence, secuencia_actual as CurrentSequence, secuencia_aviso as AlertSequence", currentSequence, id, Quote(ncfTypeCode));
            return await BaseModel.Update<MiroVia.Ncf.NcfCashboxSequence>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }
        /// <summary>
        /// Same compare-and-advance as UpdateCashboxSequence, but on the per-type detail table and
        /// without RETURNING: a row at 42 is left alone when 41 is passed, while passing 42 moves
        /// it to 43.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<MiroVia.Ncf.NcfCashboxSequence>> UpdateSequenceDetail(string ncfTypeCode, int id, int currentSequence)
        {
            var sql = string.Format("UPDATE dgii.d_secuenciancf_" + Identifier(ncfTypeCode) + " SET secuencia_actual = {0} + 1 where id = {1} AND secuencia_actual <= {0}", currentSequence, id);
            return await BaseModel.Update<MiroVia.Ncf.NcfCashboxSequence>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        /// <summary>
        /// Picks one duplicate-check query by type code and returns any stored document of the
        /// company that already carries the given NCF, with a message text built in SQL. The type
        /// lists do not overlap, so at most one query is chosen; a code in none of them leaves sql
        /// as an empty string, which is passed on as is.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<MiroVia.ValidateNcf>> ValidateNcfSequence(string companyCode, string lastNcfSequence, string ncfTypeCode)
        {
            var sql = "";
            // Types 01, 02, 14, 15 and 16 are checked against sales headers, comparing mov_ncf
            // without trimming.
            if (new string[] { "01", "02", "14", "15", "16" }.Contains(ncfTypeCode))
            {
                sql = "SELECT mov_ncf as Ncf, mov_codigo as DocumentCode, numcen as CostCenterCode, mov_fecha as Date, ''::text as TransactionCode, 'El NCF: ' || mov_ncf || ' ya existe para la factura: ' || mov_codigo || ' del centro de costo: ' || numcen || ' de fecha: ' || mov_fecha as Message " +
                          "FROM vtas.h_ventas " +
                          "WHERE cia_codigo = '" + Quote(companyCode) + "' " +
                          "AND mov_ncf = '" + Quote(lastNcfSequence) + "'";
            }

            // Types 11, 13 and 17 are checked against payables invoices. The document code is the
            // type and code joined together.
            if (new string[] { "11", "13", "17" }.Contains(ncfTypeCode))
            {
                sql = "SELECT fact_ncf as Ncf, fact_tipo||fact_codigo as DocumentCode, ''::text as CostCenterCode, fact_fecha as Date, ''::text as TransactionCode, 'El NCF: ' || fact_ncf || ' ya existe para la factura: ' || fact_tipo || fact_codigo || ' de fecha: ' || fact_fecha as Message " +
                          "FROM cxp_facturas " +
                          "WHERE cia_codigo = '" + Quote(companyCode) + "' " +
                          "AND fact_ncf = '" + Quote(lastNcfSequence) + "'";
            }

            // Type 12 is checked against inv_reg_unicoing; TRIM on the stored column lets a value
            // padded with spaces still match.
            if (new string[] { "12" }.Contains(ncfTypeCode))
            {
                sql = "SELECT mov_ncf as Ncf, mov_codigo as DocumentCode, ''::text as CostCenterCode, mov_fecha as Date, ''::text as TransactionCode, 'El NCF: ' || mov_ncf || ' ya existe para la factura de unico ingreso: ' || mov_codigo || ' de fecha: ' || mov_fecha as Message " +
                          "FROM inv_reg_unicoing " +
                          "WHERE cia_codigo = '" + Quote(companyCode) + "' " +
                          "AND TRIM(mov_ncf) = '" + Quote(lastNcfSequence) + "'";
            }

            // Mov transaccion debe tener un transacciones que no sea ni + ni NA.
            if (new string[] { "03", "04" }.Contains(ncfTypeCode))
            {
                // Both halves of the UNION ALL return the same columns in the same order: the
                // first searches cxc_mov_head for transactions NC, ND and RI, the second searches
                // inv_mov_head for transaction '4'.
                sql = "SELECT mov_ncf as Ncf, mov_transaccion as TransactionCode, mov_codigo as DocumentCode, mov_fecha as Date, numcen as CostCenterCode, 'El NCF: ' || mov_ncf || ' ya existe para el documento de CXC: ' || mov_transaccion || '-' || mov_codigo || ' para el centro de costo ' || numcen || ' de fecha: ' || mov_fecha as Message " +
                      "FROM cxc_mov_head " +
                      "WHERE cia_codigo = '" + Quote(companyCode) + "' " +
                      "AND mov_transaccion IN('NC', 'ND', 'RI') " +
                      "AND TRIM(mov_ncf) = '" + Quote(lastNcfSequence) + "' " +
                      "UNION ALL " +
                      "SELECT mov_ncf as Ncf, mov_transaccion as TransactionCode, mov_codigo as DocumentCode, mov_fecha as Date, numcen as CostCenterCode, 'El NCF: ' || mov_ncf || ' ya existe para el documento de CXC: ' || mov_transaccion || '-' || mov_codigo || ' del centro de costo: ' || numcen || ' de fecha: ' || mov_fecha as Message " +
                      "FROM inv_mov_head " +
                      "WHERE cia_codigo = '" + Quote(companyCode) + "' " +
                      "AND mov_transaccion = '4' " +
                      "AND TRIM(mov_ncf) = '" + Quote(lastNcfSequence) + "'";
            }

            return await BaseModel.Get<MiroVia.ValidateNcf>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        /// <summary>
        /// Doubles each single quote so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null gives null, and other objects go through ToString first.
        /// </summary>
        private static string Quote(object value)
        {
            return value?.ToString()?.Replace("'", "''");
        }

        /// <summary>
        /// Keeps only letters, digits and underscores so the code can be appended to a table name,
        /// e.g. "01; x" becomes "01x"; null gives null.
        /// </summary>
        private static string Identifier(string value)
        {
            return value == null ? null : new string(value.Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());
        }
    }
}
