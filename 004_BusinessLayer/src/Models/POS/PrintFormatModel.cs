/*
 * Reads PrintFormat rows from formatos_impresion_pos, either all of them or filtered by provider
 * and type.
 */
using DataLayer;
using Entities;
using BusinessLayer.Repositories.POS;
using Entities.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class PrintFormatModel
    {
        readonly string table_name = "formatos_impresion_pos";

        public readonly string fields = "codigo as Id, reporte_nombre as ReportName, tipo as ReportTypeId, descripcion as Description, codigo_proveedor as ProviderId";

        public async Task<Response<PrintFormat>> Get()
        {
            string sql = "SELECT " + fields + "  FROM " + table_name + "  ORDER BY codigo";
            return await BaseModel.GetList<PrintFormat>(AppRepository.GetSettings(), sql, true);
        }

        /// <summary>
        /// A call with no arguments binds to the parameterless Get. Values of 0 or less skip a
        /// filter. For example, Get(3, 0) yields WHERE codigo &gt; 0 AND codigo_proveedor = 3 ORDER
        /// BY codigo;. The codigo &gt; 0 base lets each filter start with AND.
        /// </summary>
        public async Task<Response<PrintFormat>> Get(int providerId = 0, int typeId = 0)
        {
            string sql = "SELECT " + fields + " FROM " + table_name + " WHERE codigo > 0";
            if (providerId > 0)
            {
                sql += string.Format(" AND codigo_proveedor = {0}", providerId);
            }

            if (typeId > 0)
            {
                sql += string.Format(" AND tipo = {0}", typeId);
            }

            sql += " ORDER BY codigo;";
            return await BaseModel.GetList<PrintFormat>(AppRepository.GetSettings(), sql, true);
        }
    }
}
