/*
 * Loads the general settings for the current company's catalog code by delegating to a new
 * GeneralSettingsModel.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class GeneralSettingsRepository : AppRepository
    {
        public static async Task<Response<GeneralSettings>> Get()
        {
            return await new GeneralSettingsModel().Get(company.CompanyCatalogCode);
        }
    }
}
