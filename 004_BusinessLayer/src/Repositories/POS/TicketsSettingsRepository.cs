/*
 * Loads the ticket settings of the current company's catalog through TicketsSettingsModel and
 * returns the model's response unchanged.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class TicketsSettingsRepository : AppRepository
    {
        public static async Task<Response<TicketsSettings>> Get()
        {
            return await new TicketsSettingsModel().Get(company.CompanyCatalogCode);
        }
    }
}
