/*
 * Loads the orders configuration for the shared company by passing its company code to
 * OrdersSettingsModel.Get, and returns that response unchanged.
 */
using BusinessLayer.Models.POS;
using Entities;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Repositories.POS
{
    public class OrdersSettingsRepository : AppRepository
    {
        /// <summary>
        /// Obtiene la configuracion de ordenes
        /// </summary>
        /// <returns></returns>
        public async static Task<Response<OrdersSettings>> Get()
            => await new OrdersSettingsModel().Get(company.CompanyCode);
    }
}
