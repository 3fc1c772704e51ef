/*
 * Reads the company's banks and bank accounts by passing the inherited company code to a new
 * BankModel on each call and returning its Response as is.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class BankRepository : AppRepository
    {
        public static async Task<Response<Bank>> Get()
        {
            return await new BankModel().Get(company.CompanyCode);
        }

        public static async Task<Response<BankAccount>> GetAccounts()
        {
            return await new BankModel().GetAccounts(company.CompanyCode);
        }
    }
}
