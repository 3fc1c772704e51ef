/*
 * Reads product classifications for the current company catalog, either one by code or a whole
 * list. GetAll picks one of three model queries from its flags.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class ClassificationRepository : AppRepository
    {
        public static async Task<Response<Classification>> Get(string classificationCode)
        {
            return await new ClassificationModel().Get(company.CompanyCatalogCode, classificationCode);
        }

        public static async Task<Response<Classification>> GetAll(bool weghty = false, bool restaurant = false)
        {
            // weghty is checked first, so passing both flags true returns only the classifications
            // with weighed products.
            if (weghty)
            {
                return await GetAllWithWeghtyProducts();
            }
            else if (restaurant)
            {
                return await GetAllForRestaurant();
            }
            else
            {
                return await new ClassificationModel().GetAll(company.CompanyCatalogCode);
            }
        }

        private static async Task<Response<Classification>> GetAllWithWeghtyProducts()
        {
            return await new ClassificationModel().GetAllWithWeghtyProducts(company.CompanyCatalogCode);
        }

        private static async Task<Response<Classification>> GetAllForRestaurant()
        {
            // The restaurant list is also filtered by the current user's id, so it depends on the
            // shared user being set.
            return await new ClassificationModel().GetAllForRestaurant(company.CompanyCatalogCode, user.UserId);
        }
    }
}
