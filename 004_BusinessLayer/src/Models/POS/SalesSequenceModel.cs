/*
 * Keeps the cash and credit sales counters per company and cost center in inv_sec_ventas. A caller
 * reads a row through Get, which locks it with FOR UPDATE until the enclosing transaction ends. It
 * then passes that same object to UpdateCashSequence or UpdateCreditSequence, whose WHERE uses its
 * CompanyCode and CostCenterCode. The database does the increment, so the new value is the stored
 * one plus one, not a number computed in code.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class SalesSequenceModel
    {
        readonly string table_name = "inv_sec_ventas";
        readonly string fields = "cia_codigo as CompanyCode, numcen as CostCenterCode, sec_contado as CashSalesSequence, sec_credito as CreditSalesSequence";

        public async Task<Response<SalesSequence>> Get(string companyCatalogCode)
        {
            // Without a cost center, the first row by cost center code is read and locked.
            string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = @companyCode ORDER BY numcen LIMIT 1 FOR UPDATE;";
            return await BaseModel.Get<SalesSequence>(AppRepository.GetSettings(), query, new Dictionary<string, object> { ["companyCode"] = companyCatalogCode });
        }

        public async Task<Response<SalesSequence>> Get(string companyCatalogCode, string costCenterCode)
        {
            string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = @companyCode AND numcen = @costCenterCode FOR UPDATE;";
            return await BaseModel.Get<SalesSequence>(AppRepository.GetSettings(), query, new Dictionary<string, object> { ["companyCode"] = companyCatalogCode, ["costCenterCode"] = costCenterCode });
        }

        /// <summary>
        /// Advances the cash counter of the row that was read.
        /// </summary>
        public async Task<Response<SalesSequence>> UpdateCashSequence(SalesSequence salesSequence)
        {
            string query = $"UPDATE {table_name} SET sec_contado = sec_contado + 1 WHERE cia_codigo = @companyCode AND numcen = @costCenterCode;";
            return await BaseModel.Execute<SalesSequence>(AppRepository.GetSettings(), query, new Dictionary<string, object> { ["companyCode"] = salesSequence.CompanyCode, ["costCenterCode"] = salesSequence.CostCenterCode });
        }

        public async Task<Response<SalesSequence>> UpdateCreditSequence(SalesSequence salesSequence)
        {
            // Only sec_credito changes: for example, a stored 120 becomes 121 and sec_contado
            // stays as it was.
            string query = $"UPDATE {table_name} SET sec_credito = sec_credito + 1 WHERE cia_codigo = @companyCode AND numcen = @costCenterCode;";
            return await BaseModel.Execute<SalesSequence>(AppRepository.GetSettings(), query, new Dictionary<string, object> { ["companyCode"] = salesSequence.CompanyCode, ["costCenterCode"] = salesSequence.CostCenterCode });
        }
    }
}
