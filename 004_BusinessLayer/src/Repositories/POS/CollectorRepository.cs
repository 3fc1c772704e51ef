/*
 * Reads collectors through CollectorModel, scoped by the company's customer catalog code rather
 * than the general catalog code the other repositories here use.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CollectorRepository : AppRepository
    {
        public static async Task<Response<Collector>> GetAll()
        {
            return await new CollectorModel().GetAll(company.CompanyCustomerCatalogCode);
        }

        public static async Task<Response<Collector>> Get(string collectorCode)
        {
            return await new CollectorModel().Get(company.CompanyCustomerCatalogCode, collectorCode);
        }
    }
}
