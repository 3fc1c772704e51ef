/*
 * Fetches a user's cashbox assignment for the current company's catalog through UserCashboxModel,
 * either for the user alone or for the user together with one cashbox code.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class UserCashboxRepository : AppRepository
    {
        public static async Task<Response<UserCashbox>> Get(int userId)
        {
            return await new UserCashboxModel().Get(AppRepository.company.CompanyCatalogCode, userId);

        }

        public static async Task<Response<UserCashbox>> Get(int userId, string cashboxcode )
        {
            return await new UserCashboxModel().Get(AppRepository.company.CompanyCatalogCode, userId, cashboxcode );
        }
    }
}
