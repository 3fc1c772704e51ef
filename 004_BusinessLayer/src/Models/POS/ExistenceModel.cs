/*
 * Sums reserved, ordered and invoiced quantities of a product from inventory movement rows, and
 * asks fn_inv_valida_existencia whether a quantity can be taken from stock. The three reservation
 * queries share one shape: company, movement type and code, product reference and cost center,
 * plus a warehouse filter applied only when setCtrlExistence is 1. Each sum is cast to
 * numeric(14,2), and SUM yields NULL when no rows match. Text arguments are quote-escaped and
 * numbers formatted into the SQL.
 */
using DataLayer;
using Entities;
using Entities.POS;
using static BusinessLayer.Repositories.POS.AppRepository;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class ExistenceModel
    {
        private static string Escape(string value) => value?.Replace("'", "''");

        /// <summary>
        /// Pending quantity per row is item_cantidad minus item_recibida, times the item_rebajar
        /// factor, where a null or zero factor counts as 1 and a null receipt as 0; for example 10
        /// ordered, 4 received, factor 12 gives (10 - 4) * 12 = 72.
        /// </summary>
        public async Task<Response<MerchandiseReserved>> GetMerchandiseReservation(string companyCatalogCode, string reservedMerchCode, string reference, string reservedMerchcostCenterCode, int setCtrlExistence, string wareHouseCode)
        {
            // Any other setCtrlExistence value drops the warehouse filter, summing across all
            // warehouses.
            string WareHouseCondition = (setCtrlExistence == 1) ? " AND alma_codigo = '" + Escape(wareHouseCode) + "' " : "";

            string sql =
                "SELECT sum((item_cantidad - CASE WHEN COALESCE(item_recibida,0)<>0 THEN item_recibida ELSE 0 END)" +
                " * CASE WHEN COALESCE(item_rebajar,0)<>0 THEN item_rebajar ELSE 1 END)::numeric(14,2) AS Quantity FROM inv_mov_itemx WHERE cia_codigo = '" + Escape(companyCatalogCode) + "'" +
                " AND mov_transaccion = 'R' AND mov_codigo = '" + Escape(reservedMerchCode) + "' AND prod_referencia" +
                " = '" + Escape(reference) + "' AND numcen = '" + Escape(reservedMerchcostCenterCode) + "' " + WareHouseCondition;

            return await BaseModel.Get<MerchandiseReserved>(GetSettings(), sql);
        }

        /// <summary>
        /// Same pending-quantity sum as GetMerchandiseReservation, but over movements of type '+'
        /// for the given order code.
        /// </summary>
        public async Task<Response<OrdersReserved>> GetOrdersReservation(string companyCatalogCode, string orderCode, string reference, string ordercostCenterCode, int setCtrlExistence, string wareHouseCode)
        {
            string WareHouseCondition = (setCtrlExistence == 1) ? " AND alma_codigo = '" + Escape(wareHouseCode) + "' " : "";

            string sql =
                "SELECT sum((item_cantidad - CASE WHEN COALESCE(item_recibida,0)<>0 THEN item_recibida ELSE 0 END)" +
                " * CASE WHEN COALESCE(item_rebajar,0)<>0 THEN item_rebajar ELSE 1 END)::numeric(14,2) AS Quantity FROM inv_mov_itemx WHERE cia_codigo = '" + Escape(companyCatalogCode) + "'" +
                " AND mov_transaccion = '+' AND mov_codigo = '" + Escape(orderCode) + "' AND prod_referencia" +
                " = '" + Escape(reference) + "' AND numcen = '" + Escape(ordercostCenterCode) + "' " + WareHouseCondition;

            return await BaseModel.Get<OrdersReserved>(GetSettings(), sql);
        }

        /// <summary>
        /// Reads inv_mov_item rather than inv_mov_itemx and subtracts no received quantity, summing
        /// item_cantidad times the item_rebajar factor for movement type '3'.
        /// </summary>
        public async Task<Response<InvoiceReserved>> GetInvoiceReservation(string companyCode, string invoiceCode, string reference, string invoiceCenterCode, int setCtrlExistence, string wareHouseCode)
        {
            string WareHouseCondition = (setCtrlExistence == 1) ? " AND alma_codigo = '" + Escape(wareHouseCode) + "' " : "";

            string sql =
                "SELECT SUM(item_cantidad * CASE WHEN coalesce(item_rebajar,0)<>0 then item_rebajar else 1 end )::numeric(14,2) AS Quantity" +
                " FROM inv_mov_item WHERE cia_codigo = '" + Escape(companyCode) + "' AND mov_transaccion = '3' AND mov_codigo = '" + Escape(invoiceCode) + "' AND prod_referencia = '" + Escape(reference) + "'" +
                " AND numcen = '" + Escape(invoiceCenterCode) + "' " + WareHouseCondition;

            return await BaseModel.Get<InvoiceReserved>(GetSettings(), sql);
        }

        /// <summary>
        /// Returns the function's vmensaje as Message; the requested, original and reserved
        /// quantities are passed as numeric arguments.
        /// </summary>
        public async Task<Response<Existence>> GetExistence(string companyCode, string reference, decimal itemquantity, string wareHouseCode, decimal originalquantity, decimal reservedquantity)
        {
            string sql = "SELECT vmensaje as Message" +
                " FROM fn_inv_valida_existencia('" + Escape(companyCode) + "' ::VARCHAR,'" + Escape(reference) + "' ::VARCHAR" +
                string.Format(", {0}::NUMERIC,{1}::NUMERIC,{2}::NUMERIC,'{3}')", itemquantity, originalquantity, reservedquantity, Escape(wareHouseCode));

            return await BaseModel.Get<Existence>(GetSettings(), sql);
        }
    }
}
