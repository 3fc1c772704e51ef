/*
 * Reads and writes the return-document counter kept per company and cost center in
 * inv_sec_devoluciones. Both Get overloads lock the row they read with FOR UPDATE until the
 * enclosing transaction ends. A caller can therefore read the counter, work out the next number
 * and write it back with Update while other sessions wait. Update stores the value it is given
 * rather than adding to it in SQL.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class ReturnSequenceModel
    {
        readonly string table_name = "inv_sec_devoluciones";
        readonly string fields = "cia_codigo as CompanyCode, numcen as CostCenterCode, sec_devolucion as ReturnSequence";

        public async Task<Response<ReturnSequences>> Get(string companyCatalogCode)
        {
            // With only a company, the row of the lowest cost center code is read and locked. A
            // company with no rows matches nothing.
            string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = @companyCode ORDER BY numcen LIMIT 1 FOR UPDATE;";
            return await BaseModel.Get<ReturnSequences>(AppRepository.GetSettings(), query, new Dictionary<string, object> { ["companyCode"] = companyCatalogCode });
        }

        public async Task<Response<ReturnSequences>> Get(string companyCatalogCode, string costCenterCode)
        {
            string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = @companyCode AND numcen = @costCenterCode FOR UPDATE;";
            return await BaseModel.Get<ReturnSequences>(AppRepository.GetSettings(), query, new Dictionary<string, object> { ["companyCode"] = companyCatalogCode, ["costCenterCode"] = costCenterCode });
        }

        public async Task<Response<ReturnSequences>> Update(double sequence, string companyCode)
        {
            // The WHERE holds only the company, so this overload sets the same value on every cost
            // center row of that company.
            string query = $"UPDATE {table_name} SET sec_devolucion = @sequence WHERE cia_codigo = @companyCode;";
            return await BaseModel.Execute<ReturnSequences>(AppRepository.GetSettings(), query, new Dictionary<string, object> { ["sequence"] = sequence, ["companyCode"] = companyCode });
        }

        public async Task<Response<ReturnSequences>> Update(double sequence, string companyCode, string costCenterCode)
        {
            string query = $"UPDATE {table_name} SET sec_devolucion = @sequence WHERE cia_codigo = @companyCode AND numcen = @costCenterCode;";
            return await BaseModel.Execute<ReturnSequences>(AppRepository.GetSettings(), query, new Dictionary<string, object> { ["sequence"] = sequence, ["companyCode"] = companyCode, ["costCenterCode"] = costCenterCode });
        }
    }
}
