/*
 * Returns a customer's bank accounts, looked up under the current company's customer catalog code
 * from shared AppRepository state.
 */
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CustomerBankAccountRepository : AppRepository
    {
        public async static Task<Response<CustomerBankAccount>> Get(string customerCode)
        {
            Response<CustomerBankAccount> response = await new CustomerBankAccountModel().Get(AppRepository.company.CompanyCustomerCatalogCode, customerCode);
            return response;
        }
    }
}
