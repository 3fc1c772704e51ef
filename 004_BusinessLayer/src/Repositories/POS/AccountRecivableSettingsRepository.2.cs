using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class AccountRecivableSettingsRepository : AppRepository
    {
        public static async Task<Response<AccountRecivableSettings>> Get()
        {
            return await new AccountRecivableSettingsModel().Get(company.CompanyCustomerCatalogCode);
        }
    }
}
