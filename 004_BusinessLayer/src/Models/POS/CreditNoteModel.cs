/*
 * Builds PostgreSQL text for credit notes and their related data, and hands each query to
 * DataLayer.BaseModel with the settings from AppRepository.GetSettings(). Reads cover credit note
 * types, a credit note header and its internal id, and the cost center's credit note counter.
 * GetSequence locks that counter row and UpdateSequence writes the new value back. Header and
 * detail rows are written by passing update and insert fragments to the database functions
 * FN_EDITAR2 and FN_EDITAR. Text values are escaped by doubling single quotes, and doubled a
 * second time when the text is nested inside one of those function arguments.
 */
using System;
using System.Globalization;
using BusinessLayer.Repositories.POS;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class CreditNoteModel
    {
        #region Credit Note Types

        /// <summary>
        /// Method to get credit note types.
        /// </summary>
        /// <param name="companyCode">Code of the company.</param>
        public async Task<Entities.Response<Entities.POS.CreditNoteType>> GetTypes(string companyCode)
        {
            string query = "SELECT cia_codigo as CompanyCode, TRIM(tdoc_codigo) as NcTypeCode, TRIM(tdoc_nombre) as NcTypeName, TRIM(tdoc_tipo) as NcType, tdoc_debito as NcDebit, tdoc_credito as NcCredit, genera_ncf as GeneratesNcf " +
                $"FROM vcxc_tiposnc WHERE cia_codigo = '{EscapeSql(companyCode)}' ORDER BY tdoc_codigo ASC;";

            return await DataLayer.BaseModel.GetList<Entities.POS.CreditNoteType>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Method to get header by document.
        /// </summary>
        /// <param name="companyCode">Code of the company.</param>
        /// <param name="costCenterCode">Code of the cost center.</param>
        /// <param name="documentCode">Code of the document.</param>
        public async Task<Entities.Response<Entities.POS.CreditNote>> GetHeader(string companyCode, string costCenterCode, string documentCode)
        {
            // The COALESCE defaults keep the electronic fields from mapping to null. Missing text
            // becomes an empty string, missing dates become '0001-01-01', and a missing
            // modification type becomes 0.
            string query = "SELECT cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as DocumentCode, mov_monto as Amount, mov_fecha as DocumentDate, cobr_codigo as CollectorCode, " +
                "mov_cuenta as DocumentAccount, clie_codigo as CustomerCode, clie_nombre as CustomerName, clie_direccion as CustomerAddress, clie_telefonos as CustomerPhones, mov_descuento as Discount, " +
                "mov_comision as Commission, mov_balclie as CustomerBalance, mov_nota1 as Note1, mov_nota2 as Note2, mov_secuencia as DocumentId, caja as CashboxCode, mov_ncfactura as InvoiceCode, " +
                "numcen as CostCenterCode, numcen_factura as InvoiceCostCenterCode, COALESCE(mov_ncfelectronico, '') EncfNumber, COALESCE(mov_fechavencecfe, '0001-01-01') EncfExpirationDate, COALESCE(mov_codigoseguridadcfe, '') EncfSecurityCode, " +
                "COALESCE(mov_urlncfelectronico, '') EncfUrl, COALESCE(mov_fechafirmaencf, '0001-01-01') EncfSignDate, COALESCE(id_tipomodificacionecf, 0) EncfModificationTypeId " +
                $"FROM cxc_mov_head WHERE cia_codigo = '{EscapeSql(companyCode)}' AND numcen = '{EscapeSql(costCenterCode)}' AND mov_codigo = '{EscapeSql(documentCode)}' AND mov_transaccion = 'NC';";

            return await DataLayer.BaseModel.Get<Entities.POS.CreditNote>(AppRepository.GetSettings(), query, true);
        }
        #endregion

        #region Accounts Receivable Sequences

        /// <summary>
        /// Method to get sequence.
        /// </summary>
        /// <param name="companyCode">Code of the company.</param>
        /// <param name="costCenterCode">Code of the cost center.</param>
        public async Task<Entities.Response<Entities.POS.AccountsReceivableSequence>> GetSequence(string companyCode, string costCenterCode)
        {
            string query = "SELECT cia_codigo as CompanyCode, numcen as CostCenterCode, sec_ncreditos as Sequence, sec_letra as SequenceLetter, ncfdescri as NcfDescription " +
                $"FROM cxc_secuencias WHERE cia_codigo = '{EscapeSql(companyCode)}' AND numcen = '{EscapeSql(costCenterCode)}' FOR UPDATE;";

            return await DataLayer.BaseModel.Get<Entities.POS.AccountsReceivableSequence>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Method to update sequence.
        /// </summary>
        /// <param name="sequence">Current Sequence.</param>
        /// <param name="companyCode">Code of the company.</param>
        /// <param name="costCenterCode">Code of the cost center.</param>
        public async Task<Entities.Response<Entities.POS.AccountsReceivableSequence>> UpdateSequence(double sequence, string companyCode, string costCenterCode)
        {
            string query = "UPDATE cxc_secuencias" +
                $" SET sec_ncreditos = {sequence}" +
                $" WHERE cia_codigo = '{EscapeSql(companyCode)}' AND numcen = '{EscapeSql(costCenterCode)}' RETURNING *;";

            return await DataLayer.BaseModel.Update<Entities.POS.AccountsReceivableSequence>(AppRepository.GetSettings(), query, true);
        }
        #endregion

        #region Credit Note Ids

        /// <summary>
        /// Method to get credit note id.
        /// </summary>
        /// <param name="companyCode">Code of the company.</param>
        /// <param name="costCenterCode">Code of the cost center.</param>
        /// <param name="creditNoteCode">Code of credit note.</param>
        public async Task<Entities.Response<Entities.POS.CreditNote>> GetCreditNoteId(string companyCode, string costCenterCode, string creditNoteCode)
        {
            string query = "SELECT mov_secuencia as DocumentId " + $"FROM cxc_mov_head WHERE cia_codigo = '{EscapeSql(companyCode)}' AND numcen = '{EscapeSql(costCenterCode)}' AND mov_codigo = '{EscapeSql(creditNoteCode)}' AND mov_transaccion = 'NC';";

            return await DataLayer.BaseModel.Get<Entities.POS.CreditNote>(AppRepository.GetSettings(), query, true);
        }
        #endregion

        #region Credit Note Header

        /// <summary>
        /// Method to insert credit note header.
        /// </summary>
        /// <param name="creditNote">Credit note entity.</param>
        public async Task<Entities.Response<Entities.POS.CreditNote>> Insert(Entities.POS.CreditNote creditNote)
        {
            // The user name is cut to its first 10 characters, and a null user becomes an empty
            // string. For example, "administrator" (13 characters) is stored as "administra".
            string user = creditNote.User != null ? creditNote.User.Length >= 10 ? creditNote.User.Substring(0, 10) : creditNote.User : "";

            // Column order here must match the value order in valores one for one. Adding a column
            // means adding its value at the same position.
            string tablaDestino = "cia_codigo, mov_transaccion, mov_codigo, mov_monto, mov_comprobante, mov_fecha, mov_fechacomp, cobr_codigo, mov_cuenta, clie_codigo, " +
                                  "clie_nombre, clie_direccion, mov_balclie, mov_nota1, mov_nota2, mov_usuario, mov_datetime, mov_ncf, caja, mov_ncfactura, mov_factncf, " +
                                  "numcen, numcen_factura, id_moneda, mov_tasa, mov_sistema, mov_mora, mov_fechancf, mov_itbis, tipo_ingreso, fecha_retencion, itbis_retenido_terceros, " +
                                  "itbis_percibido, retencion_renta_terceros, isr_percibido, impuesto_selectivo, otros_impuestos";

            // The key is company, transaction, document code and cost center. Each embedded quote
            // is written as '' because these fragments sit inside the outer quoted function
            // arguments.
            string where = $" cia_codigo = ''{EscapeNestedSql(creditNote.CompanyCode)}'' AND mov_transaccion = ''{EscapeNestedSql(creditNote.TransactionCode)}'' AND mov_codigo = ''{EscapeNestedSql(creditNote.DocumentCode)}'' AND numcen = ''{EscapeNestedSql(creditNote.CostCenterCode)}''";

            // Assignments used when the key already matches. Besides the listed values it sets
            // mov_autoriza to empty text. Unlike the insert values, it does not touch the user,
            // the datetime, the NCF or the cashbox. Trim is called on VoucherCode, CollectorCode,
            // DocumentAccount, customer fields, notes and invoice fields, so these must not be
            // null.
            string tablaOrigen = $" mov_monto = {creditNote.Amount}," +
                                 $" mov_comprobante = ''{EscapeNestedSql(creditNote.VoucherCode.Trim())}'', mov_fechacomp = {(string.IsNullOrEmpty(creditNote.VoucherDate?.Trim()) ? "null" : "''" + EscapeNestedSql(creditNote.VoucherDate) + "''")}, cobr_codigo = ''{EscapeNestedSql(creditNote.CollectorCode.Trim())}'', mov_cuenta = ''{EscapeNestedSql(creditNote.DocumentAccount.Trim())}'', clie_codigo = ''{EscapeNestedSql(creditNote.CustomerCode.Trim())}'', clie_nombre = ''{EscapeNestedSql(creditNote.CustomerName.Trim())}'', clie_direccion = ''{EscapeNestedSql(creditNote.CustomerAddress.Trim())}'',"+
                                 $" mov_balclie = {creditNote.CustomerBalance}," +
                                 $" mov_nota1 = ''{EscapeNestedSql(creditNote.Note1.Trim())}'', mov_nota2 = ''{EscapeNestedSql(creditNote.Note2.Trim())}'', mov_autoriza = ''{string.Empty}'', mov_ncfactura = ''{EscapeNestedSql(creditNote.InvoiceCode.Trim())}'', mov_factncf = ''{EscapeNestedSql(creditNote.InvoiceNcfNumber.Trim())}'', numcen_factura = ''{EscapeNestedSql(creditNote.InvoiceCostCenterCode.Trim())}'',"+
                                 $" id_moneda = {creditNote.CurrencyId}," +
                                 $" mov_tasa = {creditNote.ExchangeRate}," +
                                 $" mov_sistema = ''INV''," +
                                 $" mov_mora = {creditNote.LatePayment}," +
                                 $" mov_fechancf = {(string.IsNullOrEmpty(creditNote.InvoiceNcfDate?.Trim()) ? "null" : "''" + EscapeNestedSql(creditNote.InvoiceNcfDate) + "''")}," +
                                 $" mov_itbis = {creditNote.TaxAmount}," +
                                 $" mov_fecha = ''{creditNote.DocumentDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}''," +
                                 $" tipo_ingreso = {creditNote.SaleType}," +
                                 $" fecha_retencion = {(string.IsNullOrEmpty(creditNote.WithheldTaxDate?.Trim()) ? "null" : "''" + EscapeNestedSql(creditNote.WithheldTaxDate) + "''")}," +
                                 $" itbis_retenido_terceros = {creditNote.ThirdPartiesWithheldTax}," +
                                 $" itbis_percibido = {creditNote.CollectedTax}," +
                                 $" retencion_renta_terceros = {creditNote.ThirdPartyIncomeTaxWithheld}," +
                                 $" isr_percibido = {creditNote.CollectedIsr}," +
                                 $" impuesto_selectivo = {creditNote.SelectiveTax}," +
                                 $" otros_impuestos = {creditNote.OtherTaxes}";

            // DocumentDate is written twice. mov_fecha gets it as yyyy-MM-dd. mov_datetime gets it
            // as dd-MM-yyyy hh:mm:ss tt, a 12-hour time with an AM or PM suffix, so 14:30 is
            // written as 02:30:00 PM.
            string valores = $"''{EscapeNestedSql(creditNote.CompanyCode)}'', ''{EscapeNestedSql(creditNote.TransactionCode.Trim())}'', ''{EscapeNestedSql(creditNote.DocumentCode.Trim())}'', {creditNote.Amount}," +
                             $" ''{EscapeNestedSql(creditNote.VoucherCode.Trim())}'', ''{creditNote.DocumentDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}'', {(string.IsNullOrEmpty(creditNote.VoucherDate?.Trim()) ? "null" : "''" + EscapeNestedSql(creditNote.VoucherDate) + "''")}, ''{EscapeNestedSql(creditNote.CollectorCode.Trim())}'', ''{EscapeNestedSql(creditNote.DocumentAccount.Trim())}'', ''{EscapeNestedSql(creditNote.CustomerCode.Trim())}'', ''{EscapeNestedSql(creditNote.CustomerName.Trim())}'', ''{EscapeNestedSql(creditNote.CustomerAddress.Trim())}'',"+
                             $" {creditNote.CustomerBalance}," +
                             $" ''{EscapeNestedSql(creditNote.Note1.Trim())}'', ''{EscapeNestedSql(creditNote.Note2.Trim())}'', ''{EscapeNestedSql(user.Trim())}'', ''{creditNote.DocumentDate.ToString("dd-MM-yyyy hh:mm:ss tt", CultureInfo.InvariantCulture)}'', ''{EscapeNestedSql(creditNote.NCF.Trim())}'', ''{EscapeNestedSql(creditNote.CashboxCode.Trim())}'', ''{EscapeNestedSql(creditNote.InvoiceCode.Trim())}'', ''{EscapeNestedSql(creditNote.InvoiceNcfNumber.Trim())}'', ''{EscapeNestedSql(creditNote.CostCenterCode.Trim())}'', ''{EscapeNestedSql(creditNote.InvoiceCostCenterCode.Trim())}'',"+
                             $" {creditNote.CurrencyId}," +
                             $" {creditNote.ExchangeRate}," +
                             $" ''INV''," +
                             $" {creditNote.LatePayment}," +
                             $" {(string.IsNullOrEmpty(creditNote.InvoiceNcfDate?.Trim()) ? "null" : "''" + EscapeNestedSql(creditNote.InvoiceNcfDate) + "''")}," +
                             $" {creditNote.TaxAmount}," +
                             $" {creditNote.SaleType}," +
                             $" {(string.IsNullOrEmpty(creditNote.WithheldTaxDate?.Trim()) ? "null" : "''" + EscapeNestedSql(creditNote.WithheldTaxDate) + "''")}," +
                             $" {creditNote.ThirdPartiesWithheldTax}," +
                             $" {creditNote.CollectedTax}," +
                             $" {creditNote.ThirdPartyIncomeTaxWithheld}," +
                             $" {creditNote.CollectedIsr}," +
                             $" {creditNote.SelectiveTax}," +
                             $" {creditNote.OtherTaxes}";

            // The list passed as the final argument of FN_EDITAR2, after the user id.
            string camposWeb = "mov_comprobante, mov_fechacomp, cobr_codigo, mov_cuenta, clie_codigo, clie_nombre, clie_direccion, mov_balclie, mov_nota1, mov_nota2, mov_autoriza, mov_ncfactura, mov_factncf, numcen, numcen_factura, id_moneda, mov_tasa, mov_sistema, mov_mora, mov_fechancf, mov_itbis";

            //Query for Edit
            string query = $"SELECT FN_EDITAR2('cxc_mov_head','{tablaOrigen}','','','{where}','{tablaDestino}','{valores}','','',{creditNote.UserId}::smallint,'{camposWeb}')";

            return await DataLayer.BaseModel.Insert<Entities.POS.CreditNote>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Method to insert credit note detail.
        /// </summary>
        /// <param name="creditNoteDetail">Credit note detail entity.</param>
        public async Task<Entities.Response<Entities.POS.CreditNoteDetail>> InsertDetail(Entities.POS.CreditNoteDetail creditNoteDetail)
        {
            string tablaDestino = "cia_codigo, mov_transaccion, mov_codigo, fact_codigo, fact_pagare, mov_fecha, item_monto, item_balfactura, item_nota, clie_codigo, clie_nombre, numcen, fact_numcen, item_itbis";

            // A detail row is identified by the header key plus the invoice code and the
            // promissory note, so one credit note can hold several lines.
            string where = $" cia_codigo = ''{EscapeNestedSql(creditNoteDetail.CompanyCode) }'' AND mov_transaccion = ''{EscapeNestedSql(creditNoteDetail.TransactionCode) }'' AND mov_codigo = ''{EscapeNestedSql(creditNoteDetail.DocumentCode) }'' AND fact_codigo = ''{EscapeNestedSql(creditNoteDetail.InvoiceCode) }'' AND fact_pagare = ''{EscapeNestedSql(creditNoteDetail.PromissoryNote) }'' AND numcen = ''{EscapeNestedSql(creditNoteDetail.CostCenterCode) }''";

            // When the key already matches, only the applied amount is reassigned; the stored
            // invoice balance and the notes are left as they are.
            string tablaOrigen = $"item_monto = {creditNoteDetail.AppliedAmount}";

            string valores = $"''{EscapeNestedSql(creditNoteDetail.CompanyCode)}'', ''{EscapeNestedSql(creditNoteDetail.TransactionCode)}'', ''{EscapeNestedSql(creditNoteDetail.DocumentCode)}'', ''{EscapeNestedSql(creditNoteDetail.InvoiceCode)}'', ''{EscapeNestedSql(creditNoteDetail.PromissoryNote)}'', ''{creditNoteDetail.DocumentDate.ToString("yyyy-MM-dd")}''," +
                             $" {creditNoteDetail.AppliedAmount}," +
                             $" {creditNoteDetail.InvoiceBalance - creditNoteDetail.AppliedAmount}," +
                             $" ''{EscapeNestedSql(creditNoteDetail.Note)}'', ''{EscapeNestedSql(creditNoteDetail.CustomerCode)}'', ''{EscapeNestedSql(creditNoteDetail.CustomerName)}'', ''{EscapeNestedSql(creditNoteDetail.CostCenterCode)}'', ''{EscapeNestedSql(creditNoteDetail.InvoiceCostCenterCode)}''," +
                             $" {creditNoteDetail.TaxAmount}";
              
            //Query for Edit
            string query = "SELECT FN_EDITAR('cxc_mov_item','" + tablaOrigen + "','','','" + where + "','" + tablaDestino + "','" + valores + "','','')";

            return await DataLayer.BaseModel.Insert<Entities.POS.CreditNoteDetail>(AppRepository.GetSettings(), query, true);
        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a one-level SQL literal. A null
        /// input returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Applies the doubling twice, so one quote becomes four. The outer literal reduces them to
        /// two, which the called function then reads as one quote in its own statement.
        /// </summary>
        private static string EscapeNestedSql(string value)
        {
            return EscapeSql(EscapeSql(value));
        }
    }
}
