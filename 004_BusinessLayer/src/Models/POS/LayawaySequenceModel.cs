/*
 * Reads and writes the layaway counter kept per company, or per company and cost center. Each Get
 * adds FOR UPDATE, so another transaction selecting the same rows that way waits until the holder
 * commits or rolls back. Update stores the new counter with the same company-only or
 * company-and-cost-center scope.
 */
using System;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class LayawaySequenceModel
    {
        readonly string table_name = "inv_sec_apartado";
        readonly string fields = "cia_codigo as CompanyCode, numcen as CostCenterCode, sec_apartado as LayawaySequence";

        public async Task<Response<LayawaySequences>> Get(string companyCatalogCode)
        {
            // Matching on company alone can return several cost center rows. Doubling the quotes
            // keeps a code containing an apostrophe inside its literal.
            string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{companyCatalogCode?.Replace("'", "''")}' FOR UPDATE;";
            return await BaseModel.Get<LayawaySequences>(AppRepository.GetSettings(), query, true);
        }

        public async Task<Response<LayawaySequences>> Get(string companyCatalogCode, string costCenterCode)
        {
            string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{companyCatalogCode?.Replace("'", "''")}' AND numcen = '{costCenterCode?.Replace("'", "''")}' FOR UPDATE;";
            return await BaseModel.Get<LayawaySequences>(AppRepository.GetSettings(), query, true);
        }

        public async Task<Response<LayawaySequences>> Update(double sequence, string companyCode)
        {
            // Without a cost center, every row of the company receives the same value, for example
            // 42 for all of its cost centers.
            string query = $"UPDATE {table_name} SET sec_apartado = {sequence} WHERE cia_codigo = '{companyCode?.Replace("'", "''")}' RETURNING *;";
            return await BaseModel.Update<LayawaySequences>(AppRepository.GetSettings(), query, true);
        }

        public async Task<Response<LayawaySequences>> Update(double sequence, string companyCode, string costCenterCode)
        {
            string query = $"UPDATE {table_name} SET sec_apartado = {sequence} WHERE cia_codigo = '{companyCode?.Replace("'", "''")}' AND numcen = '{costCenterCode?.Replace("'", "''")}' RETURNING *;";
            return await BaseModel.Update<LayawaySequences>(AppRepository.GetSettings(), query, true);
        }
    }

    public class LayawaySequences
    {
        public string CompanyCode { get; set; }
        public string CostCenterCode { get; set; }
        public double LayawaySequence { get; set; }
        /// <summary>
        /// No query in this class selects a column for LayawayCode.
        /// </summary>
        public string LayawayCode { get; set; }
    }
}
