/*
 * Reads the tax classifications for a date, either all of them or one by classification id,
 * through TaxClassificationModel. The date is passed on as a string.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class TaxClassificationRepository : AppRepository
    {
        public static async Task<Response<TaxClassification>> GetAll(string date)
        {
            return await new TaxClassificationModel().Get(date);

        }
        public static async Task<Response<TaxClassification>> GetAll(string date, int classificationId)
        {
            return await new TaxClassificationModel().Get(date, classificationId);

        }


    }
}
