/*
 * Looks up a user by login and password through UserModel; no company or other shared state takes
 * part.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class UserRepository : AppRepository
    {
        public static async Task<Response<User>> Get(string user, string password)
        {
            return await new UserModel().Get(user, password);
        }
    }
}
