/*
 * Loads the sequence settings of the current company's catalog through SequenceSettingsModel. The
 * shared company must be set before this runs.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class SequenceSettingsRepository : AppRepository
    {
        public static async Task<Response<SequenceSettings>> Get()
        {
            return await new SequenceSettingsModel().Get(company.CompanyCatalogCode);
        }
    }
}
