/*
 * Builds the next fiscal number from a stored sequence range, reads and advances those ranges in
 * PostgreSQL, and checks whether a number is already used by an existing document. Each query is
 * built as a SQL string: values pass through Literal and table-name suffixes pass through
 * Identifier. Queries run through the shared DatabaseHelper, so they join its transaction when one
 * was begun in the same async flow. A row from GetSequence or GetCashboxSequence goes into Get,
 * the resulting number can be checked with ValidateNcf, and the Update methods then store the
 * value that follows it.
 */
using BellaDex.Helpers;
using MiroVia;
using MiroVia.Ncf;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using System.Linq;

namespace BellaDex.Models
{
    public class NcfModel
    {
        /// <summary>
        /// Every query goes through this helper, which maps result rows to properties by column
        /// name or by a Column attribute.
        /// </summary>
        private readonly DatabaseHelper co;

        public NcfModel(DatabaseHelper databaseHelper) => co = databaseHelper;

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL string, for example O'Neil
        /// becomes O''Neil. Null stays null and concatenates as an empty string.
        /// </summary>
        private static string Literal(string value) => value?.Replace("'", "''");

        /// <summary>
        /// Keeps only letters, digits and underscores, because the result is appended to a table
        /// name: "01" stays "01" and "caja-1" becomes "caja1".
        /// </summary>
        private static string Identifier(string value) =>
            value == null ? null : new string(value.Where(c => char.IsLetterOrDigit(c) || c == '_').ToArray());

        public Ncf Get(NcfSequence ncfSequence)
        {
            // A CurrentSequence of zero or less means the range is unused, so numbering starts at
            // InitialSequence.
            var currentSequence = ncfSequence.CurrentSequence > 0 ? ncfSequence.CurrentSequence : ncfSequence.InitialSequence;
            // The number is Serie, then Type, then the sequence left-padded with zeros to 8
            // digits: Serie "B", Type "01" and sequence 45 give "B0100000045". Values longer than
            // 8 digits are not cut.
            var ncfNumber = ncfSequence.Serie + ncfSequence.Type + currentSequence.ToString().PadLeft(8, '0');

            // Alert is set when AlertSequence is positive and the count left (FinalSequence minus
            // current) is at most AlertSequence. With alert 50 and final 1000, current 960 leaves
            // 40 and raises it, but current 900 leaves 100 and does not. Message repeats the same
            // test and is otherwise empty.
            var result = new Ncf()
            {
                Sequence = currentSequence,
                SequenceId = ncfSequence.Id,
                Serie = ncfSequence.Serie ?? string.Empty,
                Type = ncfSequence.Type ?? string.Empty,
                ExpirationDate = ncfSequence.ExpirationDate,
                NcfNumber = ncfNumber,
                Alert = ncfSequence.AlertSequence > 0 && !(ncfSequence.AlertSequence < (ncfSequence.FinalSequence - currentSequence)),
                Message = ncfSequence.AlertSequence > 0 && !(ncfSequence.AlertSequence < (ncfSequence.FinalSequence - currentSequence))
                    ? "Está llegando al límite de NCF para el tipo: " + ncfSequence.Type + ".\n" +
                       string.Format("La secuencia actual es: {0}.\n", currentSequence) +
                       string.Format("La secuencia final es: {0}.\n", ncfSequence.FinalSequence) +
                       string.Format("Secuencias disponibles: {0}.\n", ncfSequence.FinalSequence - currentSequence) +
                       "Fecha de vencimiento: " + ncfSequence.ExpirationDate.Date.ToString("yyyy-MM-dd") + "."
                    : string.Empty
            };
            return result;
        }

        /// <summary>
        /// Applies the same numbering and alert rules to a per-cashbox range, taking the type from
        /// NcfType. The message is built afterwards from result.Alert, so both always agree.
        /// </summary>
        public Ncf Get(NcfCashboxSequence ncfCashboxSequence)
        {
            var currentSequence = ncfCashboxSequence.CurrentSequence > 0 ? ncfCashboxSequence.CurrentSequence : ncfCashboxSequence.InitialSequence;
            var ncfNumber = ncfCashboxSequence.Serie + ncfCashboxSequence.NcfType + currentSequence.ToString().PadLeft(8, '0');

            var result = new Ncf()
            {
                Sequence = currentSequence,
                SequenceId = ncfCashboxSequence.Id,
                Serie = ncfCashboxSequence.Serie ?? string.Empty,
                Type = ncfCashboxSequence.NcfType ?? string.Empty,
                ExpirationDate = ncfCashboxSequence.ExpirationDate,
                NcfNumber = ncfNumber,
                Alert = ncfCashboxSequence.AlertSequence > 0 && !(ncfCashboxSequence.AlertSequence < (ncfCashboxSequence.FinalSequence - currentSequence))
            };

            result.Message = result.Alert ?
                "Está llegando al límite de NCF para el tipo: " + ncfCashboxSequence.NcfType + ".\n" +
                string.Format("La secuencia actual es: {0}.\n", currentSequence) +
                string.Format("La secuencia final es: {0}.\n", ncfCashboxSequence.FinalSequence) +
                string.Format("Secuencias disponibles: {0}.\n", ncfCashboxSequence.FinalSequence - currentSequence) +
                "Fecha de vencimiento: " + ncfCashboxSequence.ExpirationDate.Date.ToString("yyyy-MM-dd") + "."
                : string.Empty;

            return result;
        }

        /// <summary>
        /// Joins the header table with the detail table whose name ends in the type code. It keeps
        /// rows for the company whose emission-to-expiration window includes the date (BETWEEN is
        /// inclusive at both ends) and whose current value has not passed the final one, oldest
        /// emission first. The type is also echoed back as the tipo column.
        /// </summary>
        public async Task<List<NcfSequence>> GetAvailableSequences(string companyCode, string type, DateTime date)
        {
            var sqlCmd = "SELECT h.id, h.cia_codigo, coalesce(h.numero_solicitud, 0) as numero_solicitud, h.fecha_emision, " +
                        "h.fecha_vencimiento, h.distribuir_por_caja, d.serie, d.secuencia_inicial, d.secuencia_final, " +
                        "d.secuencia_actual, d.secuencia_aviso, d.cantidad_usada, '" + Literal(type) + "' as tipo " +
                        "FROM dgii.h_secuenciancf h " +
                        "INNER JOIN dgii.d_secuenciancf_" + Identifier(type) + " d ON(h.Id = d.Id) " +
                        "WHERE h.cia_codigo = '" + Literal(companyCode) + "' " +
                        "AND '" + date.ToString("yyyy-MM-dd") + "' BETWEEN h.fecha_emision AND h.fecha_vencimiento " +
                        "AND d.secuencia_actual <= d.secuencia_final " +
                        "ORDER BY h.fecha_emision;";

            var sequences = await co.ExecuteQueryAsync<NcfSequence>(sqlCmd);
            return sequences;
        }

        /// <summary>
        /// Reads one range by header id with no date or exhaustion filter, so an expired or used-up
        /// range is still returned. Returns the first row, or the default when none matches.
        /// </summary>
        public async Task<NcfSequence> GetSequence(int id, string type)
        {
            var sqlCmd = "SELECT h.id, h.cia_codigo, coalesce(h.numero_solicitud, 0) as numero_solicitud, h.fecha_emision, " +
                       "h.fecha_vencimiento, h.distribuir_por_caja, d.serie, d.secuencia_inicial, d.secuencia_final, d.secuencia_actual, d.secuencia_aviso, d.cantidad_usada, '" + Literal(type) + "' as tipo " +
                       "FROM dgii.h_secuenciancf h " +
                       "INNER JOIN dgii.d_secuenciancf_" + Identifier(type) + " d ON(h.id = d.id)" +
                       string.Format(" WHERE h.id = {0};", id);

            var sequences = await co.ExecuteQueryAsync<NcfSequence>(sqlCmd);
            return sequences.FirstOrDefault();
        }

        /// <summary>
        /// Adds a third join on the cashbox table named by cashboxCode and keeps only rows whose
        /// tipo_ncf equals the type. The first row is returned, or the default when none matches.
        /// </summary>
        public async Task<NcfCashboxSequence> GetCashboxSequence(string cashboxCode, int id, string type)
        {
            var sqlCmd = "SELECT h.id, h.cia_codigo, coalesce(h.numero_solicitud, 0) as numero_solicitud, h.fecha_emision, " +
                       "h.fecha_vencimiento, h.distribuir_por_caja, d.serie, c.tipo_ncf, c.secuencia_inicial, c.secuencia_final, " +
                       "c.secuencia_actual, c.secuencia_aviso " +
                       "FROM dgii.h_secuenciancf h " +
                       "INNER JOIN dgii.d_secuenciancf_" + Identifier(type) + " d ON(h.id = d.id) " +
                       "INNER JOIN dgii.d_secuenciancf_caja_" + Identifier(cashboxCode) + " c ON (h.id = c.id)" +
                       string.Format(" WHERE h.id = {0}", id) +
                       " AND c.tipo_ncf = '" + Literal(type) + "' " + "ORDER BY h.id ASC, h.cia_codigo ASC, c.tipo_ncf ASC;";

            var sequences = await co.ExecuteQueryAsync<NcfCashboxSequence>(sqlCmd);
            return sequences.FirstOrDefault();
        }

        /// <summary>
        /// Stores sequence + 1 as the cashbox range's new current value, so after issuing 45 the
        /// row holds 46. Returns the affected row count, which is 0 when the id and type match
        /// nothing.
        /// </summary>
        public async Task<int> UpdateCashboxSequence(string cashboxCode, int id, string type, int sequence)
        {
            var sqlCmd = "UPDATE dgii.d_secuenciancf_caja_" + Identifier(cashboxCode) +
                         string.Format(" SET secuencia_actual = {0}", sequence + 1) +
                         string.Format(" WHERE id = {0} AND tipo_ncf = '{1}';", id, Literal(type));

            return await co.ExecuteNonQueryAsync(sqlCmd);
        }

        /// <summary>
        /// Same advance as UpdateCashboxSequence, applied to the type's detail table by id alone.
        /// </summary>
        public async Task<int> UpdateSequenceDetail(int id, string type, int sequence)
        {
            var sqlCmd = "UPDATE dgii.d_secuenciancf_" + Identifier(type) +
                         string.Format(" SET secuencia_actual = {0}", sequence + 1) +
                         string.Format(" WHERE id = {0};", id);

            return await co.ExecuteNonQueryAsync(sqlCmd);
        }

        /// <summary>
        /// Valida un NCF
        /// </summary>
        /// <param name="companyCode"></param>
        /// <param name="ncf"></param>
        /// <returns></returns>
        public async Task<ValidateNcf> ValidateNcf(string companyCode, Ncf ncf)
        {
            // Checks the number and type carried by the Ncf.
            return await ValidateNcf(companyCode, ncf.NcfNumber, ncf.Type);
        }

        /// <summary>
        /// Chooses the table to search from the type code and returns the first existing document
        /// that uses the number, or the default when there is none. Every branch aliases its
        /// columns to the same names, and ''::text fills the ones a table lacks, so each row maps
        /// onto ValidateNcf.
        /// </summary>
        public async Task<ValidateNcf> ValidateNcf(string companyCode, string ncfNumber, string type)
        {
            var sqlCmd = "";

            //vtas.h_ventas
            if (new string[] { "01", "02", "14", "15", "16" }.Contains(type))
            {
                // Codes 01, 02, 14, 15 and 16 are checked against sales headers by exact match on
                // the stored number.
                sqlCmd = "SELECT mov_ncf as Ncf, mov_codigo as DocumentCode, numcen as CostCenterCode, " +
                         "mov_fecha as Date, ''::text as TransactionCode, " +
                         "'El NCF: ' || mov_ncf || ' ya existe para la factura: ' || mov_codigo || ' del centro de costo: ' || numcen || ' de fecha: ' || mov_fecha as Message " +
                         "FROM vtas.h_ventas WHERE cia_codigo = '" + Literal(companyCode) + "' " +
                         "AND mov_ncf = '" + Literal(ncfNumber) + "'";
            }
            //cxp_facturas
            else if (new string[] { "11", "13", "17" }.Contains(type))
            {
                // Codes 11, 13 and 17 are checked against payable invoices. DocumentCode joins the
                // invoice type and code, for example type "FC" and code "123" give "FC123".
                sqlCmd = "SELECT fact_ncf as Ncf, fact_tipo||fact_codigo as DocumentCode, ''::text as CostCenterCode, " +
                         "fact_fecha as Date, ''::text as TransactionCode, " +
                         "'El NCF: ' || fact_ncf || ' ya existe para la factura: ' || fact_tipo || fact_codigo || ' de fecha: ' || fact_fecha as Message " +
                         "FROM cxp_facturas WHERE cia_codigo = '" + Literal(companyCode) + "' " +
                         "AND fact_ncf = '" + Literal(ncfNumber) + "'";
            }
            //inv_reg_unicoing
            else if (new string[] { "12" }.Contains(type))
            {
                // Code 12 is checked against the single-income register. The stored value is
                // trimmed first, so trailing spaces in the column do not hide a match.
                sqlCmd = "SELECT mov_ncf as Ncf, mov_codigo as DocumentCode, ''::text as CostCenterCode, " +
                        "mov_fecha as Date, ''::text as TransactionCode, " +
                        "'El NCF: ' || mov_ncf || ' ya existe para la factura de unico ingreso: ' || mov_codigo || ' de fecha: ' || mov_fecha as Message " +
                        "FROM inv_reg_unicoing WHERE cia_codigo = '" + Literal(companyCode) + "' " +
                        "AND TRIM(mov_ncf) = '" + Literal(ncfNumber) + "'";
            }
            //cxc_mov_head, inv_mov_head
            else if (new string[] { "03", "04" }.Contains(type))
            {
                // Codes 03 and 04 search two tables with UNION ALL: receivable movements of
                // transaction NC, ND or RI, and inventory movements of transaction '4'. A number
                // found in both yields two rows, and the caller keeps the first.
                sqlCmd = "SELECT mov_ncf as Ncf, mov_transaccion as TransactionCode, mov_codigo as DocumentCode, " +
                 "mov_fecha as Date, numcen as CostCenterCode, " +
                 "'El NCF: ' || mov_ncf || ' ya existe para el documento de CXC: ' || mov_transaccion || '-' || mov_codigo || ' para el centro de costo ' || numcen || ' de fecha: ' || mov_fecha as Message " +
                 "FROM cxc_mov_head " +
                 "WHERE cia_codigo = '" + Literal(companyCode) + "' " +
                 "AND mov_transaccion IN('NC', 'ND', 'RI') " +
                 "AND TRIM(mov_ncf) = '" + Literal(ncfNumber) + "' " +
                 "UNION ALL " +
                 "SELECT mov_ncf as Ncf, mov_transaccion as TransactionCode, mov_codigo as DocumentCode, " +
                 "mov_fecha as Date, numcen as CostCenterCode, " +
                 "'El NCF: ' || mov_ncf || ' ya existe para el documento de CXC: ' || mov_transaccion || '-' || mov_codigo || ' del centro de costo: ' || " +
                 "numcen || ' de fecha: ' || mov_fecha as Message " +
                 "FROM inv_mov_head " +
                 "WHERE cia_codigo = '" + Literal(companyCode) + "' " +
                 "AND mov_transaccion = '4' " +
                 "AND TRIM(mov_ncf) = '" + Literal(ncfNumber) + "'";
            }

            // Only the first matching row is returned, with the default when no document uses the
            // number.
            var result = await co.ExecuteQueryAsync<ValidateNcf>(sqlCmd);
            return result.FirstOrDefault();
        }
    }
}
