/*
 * Reads collectors from cxc_cobradores, either all collectors of a company or one by company and
 * collector code, with columns aliased to Collector properties.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace BusinessLayer.Models.POS
{
    public class CollectorModel
    {
        private readonly string table_name = "cxc_cobradores";

        /// <summary>
        /// cobr_beeper is returned as CollectorPhone2 and cobr_comision as Commission.
        /// </summary>
        private readonly string fields = "cia_codigo as CompanyCode, cobr_codigo as CollectorCode, cobr_nombre as CollectorName, cobr_direccion as CollectorAddress, cobr_telefono as CollectorPhone, cobr_beeper as CollectorPhone2, cobr_comision as Commission";

        public async Task<Response<Collector>> GetAll(string companyCode)
        {
            string sql = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{companyCode?.Replace("'", "''")}';";

            Response<Collector> Resp = await BaseModel.GetList<Collector>(GetSettings(), sql, true);

            return Resp;
        }

        public async Task<Response<Collector>> Get(string companyCode, string collectorCode)
        {
            // Single-row lookup through BaseModel.Get; both codes are quoted with any embedded
            // quotes doubled.
            string sql = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{companyCode?.Replace("'", "''")}' AND cobr_codigo = '{collectorCode?.Replace("'", "''")}';";

            Response<Collector> Resp = await BaseModel.Get<Collector>(GetSettings(), sql, true);

            return Resp;
        }
    }
}
