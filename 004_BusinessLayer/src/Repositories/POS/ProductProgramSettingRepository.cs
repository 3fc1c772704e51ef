/*
 * Async lookups of product program settings, one by name or all of them. Each call creates a new
 * model object and returns its Response unchanged.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;

namespace BusinessLayer.Repositories.POS
{
    public class ProductProgramSettingRepository
    {
        public static async Task<Response<ProductProgramSetting>> Get(string name)
        {
            return await new Models.POS.ProductProgramSettingModel().Get(name);
        }

        public static async Task<Response<ProductProgramSetting>> GetAll()
        {
            return await new Models.POS.ProductProgramSettingModel().GetAll();
        }
    }
}
