/*
 * Lists all units, or fetches one by id, through UnitModel. Unlike most repositories here, neither
 * call is scoped by the company catalog.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class UnitRepository : AppRepository
    {
        public static async Task<Response<Unit>> GetAll()
        {
            return await new UnitModel().GetAll();
        }

        public static async Task<Response<Unit>> Get(int unitId)
        {
            return await new UnitModel().Get(unitId);
        }

    }
}
