/*
 * Looks up the cashier-to-register assignment for a cashier code within the current company
 * catalog held in shared AppRepository state.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class CashierCashboxRepository : AppRepository
    {
        public static async Task<Response<CashierCashbox>> Get(string cashierCode)
        {
            return await new CashierCashboxModel().Get(company.CompanyCatalogCode, cashierCode);
        }
    }
}
