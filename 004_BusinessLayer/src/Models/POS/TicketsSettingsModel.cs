/*
 * Reads from vtas.configuracion_boletas whether tickets are switched on for a company and whether
 * the point of sale generates them. COALESCE returns unset flags as false, while a company with no
 * row matches nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class TicketsSettingsModel
    {
        readonly string table_name = "vtas.configuracion_boletas";
        readonly string fields = "cia_codigo as CompanyCode, COALESCE(activado, false) as Activated, COALESCE(generar_pos, false) as GenerateTicketsPos";

        public async Task<Response<TicketsSettings>> Get(string companyCode)
        {
            string sql = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = @companyCode;";
            return await BaseModel.Get<TicketsSettings>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode });
        }
    }
}
