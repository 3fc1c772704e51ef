/*
 * Hands out the next on-hold invoice number by incrementing sec_facturaespera in inv_secuencias
 * and reading the result back in the same statement.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class SequenceModel
    {
        readonly string table_name = "inv_secuencias";
        readonly string fields = "cia_codigo as CompanyCode, numcen as CostCenterCode, sec_facturaespera as InvoiceOnHoldSequence";

        /// <summary>
        /// Advances the on-hold invoice counter and returns the row with the new value.
        /// </summary>
        public async Task<Response<Sequences>> Update(string companyCatalogCode)
        {
            // The WHERE holds only the company, so every cost center row of it is incremented, and
            // RETURNING sends back each changed row.
            string query = $"UPDATE {table_name} SET sec_facturaespera = sec_facturaespera + 1 WHERE cia_codigo = @companyCode RETURNING {fields};";
            return await BaseModel.Get<Sequences>(AppRepository.GetSettings(), query, new Dictionary<string, object> { ["companyCode"] = companyCatalogCode });
        }
    }
}
