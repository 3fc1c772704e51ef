/*
 * Reads one company's order settings, covering state management and quantity reservation, from
 * inv_conf_pedidos.
 */
using BusinessLayer.Repositories.POS;
using DataLayer;
using Entities;

namespace BusinessLayer.Models.POS
{
    public class OrdersSettingsModel
    {
        private readonly string table_name = "inv_conf_pedidos";
        private readonly string fields = "cia_codigo as CompanyCode, manejo_estados as StateManagement, reservar_cantidad as ReserveQuantity";

        /// <summary>
        /// Returns the company's settings row through BaseModel.Get, with the company code embedded
        /// through Quote.
        /// </summary>
        public async System.Threading.Tasks.Task<Response<Entities.POS.OrdersSettings>> Get(string companyCode)
        {
            var sql = "SELECT " + fields + " FROM " + table_name +
                      " WHERE cia_codigo = '" + Quote(companyCode) + "'";
            return await BaseModel.Get<Entities.POS.OrdersSettings>(AppRepository.GetSettings(), sql, returnJsonResponse: true);
        }

        /// <summary>
        /// Doubles single quotes, e.g. O'Neil becomes O''Neil; null gives null.
        /// </summary>
        private static string Quote(object value)
        {
            return value?.ToString()?.Replace("'", "''");
        }
    }
}
