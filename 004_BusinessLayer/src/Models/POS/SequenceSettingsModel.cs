/*
 * Reads the sequence settings row of one company from inv_set_secuencias and maps each sec_ column
 * by its alias onto a SequenceSettings property.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class SequenceSettingsModel
    {
        readonly string table_name = "inv_set_secuencias";
        readonly string fields = "cia_codigo as CompanyCode, sec_ventas as Sales, sec_devoluciones as SalesReturns, sec_pedidos as Orders, sec_cotizaciones as Quotations, " +
                                 "sec_solicitudcotizaciones as QuotationsRequest, sec_apartados as Layaways";

        public async Task<Response<SequenceSettings>> Get(string companyCode)
        {
            // No COALESCE is applied here, so columns that are null in the table come back as
            // null.
            string sql = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = @companyCode;";
            return await BaseModel.Get<SequenceSettings>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode });
        }
    }
}
