/*
 * Looks up one product unit in the current company's catalog through ProductUnitModel, matching
 * either a reference and unit price or a reference and numeric unit id.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class ProductUnitRepository : AppRepository
    {
        public static async Task<Response<ProductUnit>> Get(string reference, string unitPrice)
        {
            return await new ProductUnitModel().Get(company.CompanyCatalogCode, reference, unitPrice);

        }

        public static async Task<Response<ProductUnit>> Get(string reference, int unitId)
        {
            return await new ProductUnitModel().Get(company.CompanyCatalogCode, reference, unitId);

        }
    }
}
