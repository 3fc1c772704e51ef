/*
 * Sends a product search to one of two POSProductSearchModel queries, chosen by the filter's
 * ForRestaurant flag. The private helpers only pass the filter on and return the model's response
 * unchanged.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class POSProductSearchRepository : AppRepository
    {
        public async static Task<Response<POSProductSearch>> Get(ProductSearchFilter filter)
        {
            // True selects the restaurant search and false the field search. The filter must not
            // be null, because its flag is read before any query.
            if (filter.ForRestaurant)
                return await GetForRestaurant(filter);
            else
                return await GetByField(filter);
        }

        /// <summary>
        /// Busca productos
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        private static async Task<Response<POSProductSearch>> GetByField(ProductSearchFilter filter)
        {
            return await new POSProductSearchModel().Get(filter);
        }

        /// <summary>
        /// Busca productos para restaurante
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        private async static Task<Response<POSProductSearch>> GetForRestaurant(ProductSearchFilter filter)
        {
            return await new POSProductSearchModel().GetForRestaurant(filter);
        }
    }
}
