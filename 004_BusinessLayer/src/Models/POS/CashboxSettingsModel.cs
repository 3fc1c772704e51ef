/*
 * Reads and advances the per-cashbox settings, which live in a separate table for each cashbox
 * whose name is built from the cashbox code. Also reads the two card terminal configurations and
 * the list of POS operations for a cashbox. Text values pass through Literal, and the per-cashbox
 * table name through CashboxTable, before they are placed in SQL.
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
    public class CashboxSettingsModel
    {
        public async Task<Response<CashboxSettings>> Get(string companyCode, string cashboxCode)
        {
            // The table name comes from the cashbox code: code "01" reads the table "inv_caja01".
            string query = $"SELECT cia_codigo as CompanyCode, caja_cod as CashboxCode, caja_nota1 as NoteOne, caja_nota2 as NoteTwo, caja_nota3 as NoteThree, " +
                           $"caja_nota4 as NoteFour, caja_secftcr as CreditInvoiceSequence, caja_secftco as CashInvoiceSequence, caja_secdevoluciones as ReturnsSequence FROM {CashboxTable(cashboxCode)} " +
                           $" WHERE cia_codigo = '{ Literal(companyCode) }' AND caja_cod = '{ Literal(cashboxCode) }'";
            return await BaseModel.Get<CashboxSettings>(AppRepository.GetSettings(), query);
        }

        /// <summary>
        /// The increment happens inside a single UPDATE, so the database reads and adds in one
        /// statement. RETURNING * hands back the new row; for example, caja_secftcr 41 becomes 42,
        /// and the row with 42 is returned.
        /// </summary>
        public async Task<Response<CashboxSettings>> UpdateCreditSequence(string companyCode, string cashboxCode)
        {
            string query = string.Format("UPDATE {2} SET caja_secftcr = caja_secftcr + 1" +
                            " WHERE cia_codigo ='{0}' AND caja_cod = '{1}'" +
                            " RETURNING *", Literal(companyCode), Literal(cashboxCode), CashboxTable(cashboxCode));
            return await BaseModel.Update<CashboxSettings>(AppRepository.GetSettings(), query);
        }

        /// <summary>
        /// Same pattern as UpdateCreditSequence, applied to the cash invoice sequence caja_secftco.
        /// </summary>
        public async Task<Response<CashboxSettings>> UpdateCashSequence(string companyCode, string cashboxCode)
        {
            string query = string.Format("UPDATE {2} SET caja_secftco = caja_secftco + 1" +
                            " WHERE cia_codigo ='{0}' AND caja_cod = '{1}'" +
                            " RETURNING *", Literal(companyCode), Literal(cashboxCode), CashboxTable(cashboxCode));
            return await BaseModel.Update<CashboxSettings>(AppRepository.GetSettings(), query);
        }

        public async Task<Response<QuaberixSettings>> GetQuaberixSettings(string companyCode, string cashboxCode)
        {
            // Both terminal-settings queries read tables in the vtas schema keyed by cia_codigo
            // and caja_codigo, not by caja_cod as the per-cashbox and cajavspos queries are.
            string query = $"SELECT merchant_id AS MerchantID, terminal_id AS TerminalID, url_1 AS HostName, url_2 AS HostName2, auth_1 as Auth1, auth_2 AS Auth2, connect_timeout AS TimeOut, send_timeout AS SendTimeOut, receive_timeout AS ReceiveTimeout FROM vtas.configuracion_quaberix " +
                           $" WHERE cia_codigo = '{ Literal(companyCode) }' AND caja_codigo = '{ Literal(cashboxCode) }'";
            return await BaseModel.Get<QuaberixSettings>(AppRepository.GetSettings(), query);
        }

        public async Task<Response<CardNetSettings>> GetCardNetSettings(string companyCode, string cashboxCode)
        {
            string query = $"SELECT cia_codigo as CompanyCode, caja_codigo as CashboxCode, portname, itbis, databits, parity, stopbits, baudrate, readwritetimeout, closuretimeout, multimerchantid, ismultimerchantenabled, ftpdirectory FROM vtas.configuracion_cardnet" +
                           $" WHERE cia_codigo = '{ Literal(companyCode) }' AND caja_codigo = '{ Literal(cashboxCode) }'";
            return await BaseModel.Get<CardNetSettings>(AppRepository.GetSettings(), query);
        }

        public async Task<Response<CashboxPOSOperations>> GetCashboxPOSOperations(string companyCode, string cashboxCode)
        {
            // One cajavspos row per operation description for the cashbox, returned as a list.
            string query = $"SELECT descripcion as Operation FROM cajavspos " +
                           $" WHERE cia_codigo = '{ Literal(companyCode) }' AND caja_cod = '{ Literal(cashboxCode) }' ";
            return await BaseModel.GetList<CashboxPOSOperations>(AppRepository.GetSettings(), query);
        }

        /// <summary>
        /// Doubles single quotes for '...' literals; null passes through and interpolates as empty
        /// text.
        /// </summary>
        private static string Literal(string value)
        {
            return value?.Replace("'", "''");
        }

        private static string CashboxTable(string cashboxCode)
        {
            // Builds a double-quoted identifier. The code is lower-cased because quoted
            // identifiers are case-sensitive, and any embedded double quote is doubled so the name
            // stays a single identifier. A null code yields "inv_caja", and code "A1" yields
            // "inv_cajaa1".
            return "\"inv_caja" + (cashboxCode ?? string.Empty).ToLowerInvariant().Replace("\"", "\"\"") + "\"";
        }
    }
}
