/*
 * Fetches cashiers through CashierModel: the cashier of the current balancing session, one cashier
 * by explicit company and code, or every cashier in the current company catalog. The parameterless
 * forms read shared company and cashboxBalancing state, which must be loaded before calling.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CashierRepository : AppRepository
    {
        public static async Task<Response<Cashier>> Get()
        {
            return await new CashierModel().Get(company.CompanyCatalogCode, cashboxBalancing.CashierCode);
        }

        public static async Task<Response<Cashier>> Get(string companyCode, string cashierCode)
        {
            return await new CashierModel().Get(companyCode, cashierCode);
        }

        public static async Task<Response<Cashier>> GetAll()
        {
            return await new CashierModel().GetAll(company.CompanyCatalogCode);
        }
    }
}
