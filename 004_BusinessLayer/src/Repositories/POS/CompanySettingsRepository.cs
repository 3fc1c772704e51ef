/*
 * Reads the settings of the current company through CompanySettingsModel, using the shared company
 * catalog code.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CompanySettingsRepository : AppRepository
    {
        public static async Task<Response<CompanySettings>> Get()
        {
            return await new CompanySettingsModel().Get(company.CompanyCatalogCode);
        }
    }
}
