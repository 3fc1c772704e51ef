/*
 * Reads loyalty cards, their point and bonus balances, points per product or subclassification,
 * and card type settings. It also writes and deletes point movements for an invoice. Each query is
 * built as text, with quotes in most string values doubled by Escape, and run through BaseModel
 * with AppRepository settings. InsertLoyaltyCardTransaction records the points one invoice earned;
 * DeleteLoyaltyCardTransactionHistoric removes all movements of an invoice in a cost center.
 */
using System;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;
using System.Globalization;

namespace BusinessLayer.Models.POS
{
    public class LoyaltyCardModel
    {
        readonly string table_name = "cxc_tarjeta_pref";
        readonly string table_name_bonus = "cxc_bonos_tarpref";
        readonly string table_name_loyalty_card_transaction = "cxc_mov_tarpref";
        readonly string fields = "codigo as LoyaltyCardId, cia_codigo as CompanyCode, id_tarjeta as LoyaltyCardCode, fecha_asignacion as AssignmentDate, estado as Status, balance as Balance, codigo_tiptar as CardTypeCode, clie_codigo as CustomerCode, coalesce(codigo_recepcion, 0) as ReceptionCode";

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal, for example O'Neil
        /// becomes O''Neil. A null value stays null and interpolates as empty text.
        /// </summary>
        private static string Escape(string value)
        {
            return value?.Replace("'", "''");
        }

        public async Task<Response<LoyaltyCard>> GetAll(string companyCode)
        {
            string query = $"SELECT " +
                $"{fields} " +
                $"FROM {table_name} WHERE cia_codigo = '{Escape(companyCode)}'";

            return await BaseModel.GetList<LoyaltyCard>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Returns the card only while its estado is A or E; any other status yields no row.
        /// </summary>
        public async Task<Response<LoyaltyCard>> Get(int loyaltyCardID)
        {
            string query = $"SELECT " +
                $"{fields} " +
                $"FROM {table_name} WHERE codigo = {loyaltyCardID} AND estado IN ('A','E');";

            return await BaseModel.Get<LoyaltyCard>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Reads Balance and GeneratedPoints from cxc_balance_tarpref as of the given date.
        /// GeneratedPoints adds the points not yet available to the balance, so 120 available and
        /// 30 pending give 150. PostgreSQL casts the date text, so the text must be in a format it
        /// accepts.
        /// </summary>
        public async Task<Response<LoyaltyCard>> GetPoints(string companyCode, int loyaltycardid, string date)
        {
            string query = "SELECT vbalance AS BALANCE, (vbalance + vno_disponibles) as GeneratedPoints" +
                $" FROM cxc_balance_tarpref('{Escape(companyCode)}'::varchar,{loyaltycardid}::integer,'{Escape(date)}'::date)";

            return await BaseModel.Get<LoyaltyCard>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Sums bonus balances with status A or D for the card, counting null balances as 0 and
        /// returning 0 when no bonus row exists. The card id is compared as quoted text.
        /// </summary>
        public async Task<Response<LoyaltyCard>> GetBonus(string companyCode, int loyaltycardid)
        {
            string query = "SELECT coalesce(sum(coalesce(mov_balance,0)),0) as AvailableBonus FROM " + table_name_bonus +
                $" WHERE cia_codigo = '{Escape(companyCode)}'" +
                $" AND codigo_tarjeta = '{loyaltycardid}'" +
                $" AND mov_estado in('A','D')";

            return await BaseModel.Get<LoyaltyCard>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Looks up points through the card's type: the card row supplies codigo_tiptar, which
        /// selects the product's entry in inv_productos_puntos.
        /// </summary>
        public async Task<Response<LoyaltyCard>> GetPointsByProduct(int loyaltycardid, string productReference)
        {
            string query = $"SELECT p.puntos AS PointsByProduct FROM inv_productos_puntos p INNER JOIN {table_name} t ON t.codigo_tiptar = p.codigo_tiptar" +
                $" WHERE t.codigo = {loyaltycardid}" +
                $" AND prod_referencia = '{Escape(productReference)}'";

            return await BaseModel.Get<LoyaltyCard>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Uses the same card-type join as GetPointsByProduct, matched on department and
        /// subdepartment codes. The result is aliased PointsByProduct, so both lookups fill the
        /// same property.
        /// </summary>
        public async Task<Response<LoyaltyCard>> GetPointsBySubclassification(int loyaltycardid, string classificationcode, string subclassificationcode)
        {
            string query = $"SELECT s.puntos AS PointsByProduct FROM inv_subdepa_tarpref s INNER JOIN {table_name} t ON t.codigo_tiptar = s.codigo_tiptar" +
                $" WHERE t.codigo = {loyaltycardid}" +
                $" AND s.depa_codigo = '{Escape(classificationcode)}'" +
                $" AND s.sdepa_codigo = '{Escape(subclassificationcode)}'";

            return await BaseModel.Get<LoyaltyCard>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Loads the settings row for one card type by codigo_tiptar, the value a LoyaltyCard read
        /// here carries as CardTypeCode.
        /// </summary>
        public async Task<Response<LocaltyCardSettings>> GetLocaltyCardSettings(int loyaltyCardTypeId)
        {
            string query = "SELECT cia_codigo AS CompanyCode," +
                " generar_puntos AS GeneratePoints," +
                " generar_descuento AS GenerateDiscount," +
                " ptos_x_monto AS PointsPerMount," +
                " montofactura AS InvoiceAmount," +
                " puntos_generados AS PointsToGenerate," +
                " monto_brutoneto AS InvoiceGrossOrAmount," +
                " ptos_x_producto AS PointPerProduct," +
                " equivalencia_ptos AS PointsEquivalency," +
                " disponibilidad_en_diAS AS AvailabilityInDais," +
                "disponibilidad_monacum AS AvaliabilityAccumulateAmount," +
                " cantidad_minima AS MinimunQuantity," +
                " fecha_disp AS DaysForReward," +
                " vencimiento_ptos AS ExpirationMethod," +
                " periodo_vencimiento AS ExpiryPeriod," +
                " desc_fijo AS GeneratePermanentDiscount," +
                " porc_descfijo AS PermanentDiscountPercent," +
                " codigo_tiptar AS LoyaltyCardType," +
                " bonos_nogeneran_ptos AS NotGeneratePointsWithBonus," +
                " letras_iniciales AS InitialLetters," +
                " ptos_pagos_saldo AS GeneratePointsWithPayment," +
                " ptos_x_subcategoria AS GeneratePointsPerSubClassification," +
                " desc_x_subcategoria AS GenerateDiscountPerSubclassification," +
                " diasvenc_bonos AS BonusExpirationDays," +
                " usar_total_bono AS UseWholeBonus," +
                " puntos_o_porc AS GeneratePointsOrPercent," +
                " porciento AS PermanentDiscount," +
                " cant_digitos_id AS DigitQuantity," +
                " devolucion_facturas AS RefundAction," +
                " ptos_boletas AS TicketPoints," +
                " boletas_generadas AS TicketsToGenerate," +
                " fecha_corte AS DayMonthCut," +
                " meses_corte AS MonthsCut," +
                " monto_minimo_para_descuento AS MinimunAmountForDiscount " +
                $"FROM cxc_config_tarpref WHERE codigo_tiptar = {loyaltyCardTypeId}";

            return await BaseModel.Get<LocaltyCardSettings>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Deletes every movement of the invoice in that company and cost center, whatever its
        /// transaction type.
        /// </summary>
        public async Task<Response<LoyaltyCardTransaction>> DeleteLoyaltyCardTransactionHistoric(string companyCode, string invoiceCode, string costCenterCode)
        {
            string query = $"DELETE FROM {table_name_loyalty_card_transaction} WHERE cia_codigo = '{Escape(companyCode)}' AND mov_codigo = '{Escape(invoiceCode)}' AND numcen = '{Escape(costCenterCode)}'";

            return await BaseModel.Delete<LoyaltyCardTransaction>(AppRepository.GetSettings(), query, true);
        }

        /// <summary>
        /// Builds FN_EDITAR arguments for one point movement of transaction type 3, keyed by
        /// company, invoice and cost center. Escape is applied twice, so O'Neil becomes O''''Neil,
        /// because each value sits inside '' delimiters within a single-quoted argument. The update
        /// list sets ptos_generados and balance_ptos, both to the earned points.
        /// </summary>
        public async Task<Response<LoyaltyCardTransaction>> InsertLoyaltyCardTransaction(InvoiceHeaderTemporary invoice)
        {
            string fieldsKey = "cia_codigo, codigo_tarjeta, clie_codigo, mov_codigo, mov_transaccion, ptos_generados, es_suma, mov_fecha, balance_ptos, mov_estado, numcen";

            string keys = $" cia_codigo = ''{Escape(Escape(invoice.CompanyCode))}'' AND mov_transaccion = ''3'' AND mov_codigo = ''{Escape(Escape(invoice.InvoiceCode))}'' AND numcen = ''{Escape(Escape(invoice.CostCenterCode))}''";

            string updateFields = $" ptos_generados = {invoice.InvoiceEarnedPoints}," +
                $" balance_ptos = {invoice.InvoiceEarnedPoints}";

            // Values pair by position with the eleven columns of fieldsKey. es_suma interpolates
            // as True, and the movement starts with balance_ptos equal to the earned points and
            // mov_estado A.
            string fieldsValue = $"''{Escape(Escape(invoice.CompanyCode))}''," +
                $" {invoice.LoyaltyCardId}," +
                $" ''{Escape(Escape(invoice.CustomerCode))}'', ''{Escape(Escape(invoice.InvoiceCode))}'', ''3''," +
                $" {invoice.InvoiceEarnedPoints}," +
                $" {true}," +
                $" ''{invoice.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture)}''," +
                $" {invoice.InvoiceEarnedPoints}," +
                $" ''A'', ''{Escape(Escape(invoice.CostCenterCode))}''";

            string query = $"SELECT FN_EDITAR('{table_name_loyalty_card_transaction}','{updateFields}','','','{keys}','{fieldsKey}','{fieldsValue}','','')";
            return await BaseModel.Insert<LoyaltyCardTransaction>(AppRepository.GetSettings(), query, true);
        }
    }
}
