/*
 * Reads cost centers in the current company catalog. Get takes the current register's
 * CostCenterCode, and GetAll is filtered by the shared user's id.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CostCenterRepository : AppRepository
    {
        public static async Task<Response<CostCenter>> Get()
        {
            return await new CostCenterModel().Get(company.CompanyCatalogCode, cashbox.CostCenterCode);
        }

        public static async Task<Response<CostCenter>> GetAll()
        {
            return await new CostCenterModel().GetAll(company.CompanyCatalogCode, user.UserId);
        }
    }
}
