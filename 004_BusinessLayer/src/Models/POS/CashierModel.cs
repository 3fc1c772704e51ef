/*
 * Reads cashier records and their permission flags from inv_cajeros, either one cashier or every
 * cashier of a company. Columns map to Cashier through the aliases in fields.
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
    public class CashierModel
    {
        private readonly string table_name = "inv_cajeros";

        /// <summary>
        /// COALESCE fills in two defaults when the column is null: OpenCashDrawer becomes true and
        /// RequestPasswordCreditInvoice becomes false. The other flags stay null.
        /// </summary>
        private readonly string fields = "cia_codigo as CompanyCode, caje_codigo as CashierCode, caje_nombre as Name, caje_maxpordesc as MaxDiscountPercent, " +
                                        "caje_solclaveqprodpv as RequestPasswordDeleteProductPos, caje_solclavedev as RequestPasswordInReturns, " +
                                        "caje_ponerfactespera as PutInvoiceOnHold, caje_quitarfactespera as LoadInvoiceOnHold, caje_borrarfactespera as DeleteInvoiceOnHold, " +
                                        "caje_f1_puntoventa as UseF1Pos, caje_cambiar_cantidad as EditQuantity, COALESCE(caje_abrir_cajon, true) as OpenCashDrawer, " +
                                        "caje_reimpfactura as ReprintInvoice, caje_egreso_caja as CashOut, caje_cambiar_precio as EditPrice, " +
                                        "cajero_status as Status, COALESCE(factura_credito, false) as RequestPasswordCreditInvoice";

        public async Task<Response<Cashier>> Get(string companyCatalogCode, string cashierCode)
        {
            // Single-row lookup by company and cashier code through BaseModel.Get, with single
            // quotes doubled in both codes.
            string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{ companyCatalogCode?.Replace("'", "''") }' AND caje_codigo = '{ cashierCode?.Replace("'", "''") }'";
            return await BaseModel.Get<Cashier>(AppRepository.GetSettings(), query);
        }

        public async Task<Response<Cashier>> GetAll(string companyCatalogCode)
        {
            // Same columns for every cashier of the company, returned as a list through GetList.
            string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{ companyCatalogCode?.Replace("'", "''") }'";
            return await BaseModel.GetList<Cashier>(AppRepository.GetSettings(), query);
        }


    }
}
