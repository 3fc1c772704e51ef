/*
 * Lists print formats from sysforma, either all of them or those of one program code, and picks a
 * program's default format. Text columns are trimmed, and the note and default flag get fallbacks,
 * before they are mapped to SystemPrintFormat.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class SystemPrintFormatModel
    {
        readonly string table_name = "sysforma";
        readonly string fields = "id_forma as Id, TRIM(prg_codigo) as PrgCode, TRIM(descripcion_rep) as Description, TRIM(nombre_rep) as Name, COALESCE(nota_rep, '') as Note, COALESCE(predeterminado, false) as Default";

        public async Task<Response<SystemPrintFormat>> Get()
        {
            string sql = $"SELECT {fields} FROM {table_name} ORDER BY id_forma;";
            return await BaseModel.GetList<SystemPrintFormat>(AppRepository.GetSettings(), sql);
        }

        /// <summary>
        /// The formats of one program, e.g. "INV_T_DEVVENTAS" for sales returns.
        /// </summary>
        public async Task<Response<SystemPrintFormat>> Get(string prgCode)
        {
            // Trimming prg_codigo lets a stored code padded with spaces match a prgCode passed
            // without them. The caller's value itself is not trimmed.
            string sql = $"SELECT {fields} FROM {table_name} WHERE TRIM(prg_codigo) = @prgCode ORDER BY id_forma;";
            return await BaseModel.GetList<SystemPrintFormat>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["prgCode"] = prgCode });
        }

        public async Task<Response<SystemPrintFormat>> GetDefault(string prgCode)
        {
            // A row whose predeterminado is null or false is skipped. If several rows are marked
            // as default, the lowest id_forma wins.
            string sql = $"SELECT {fields} FROM {table_name} WHERE TRIM(prg_codigo) = @prgCode AND predeterminado ORDER BY id_forma LIMIT 1;";
            return await BaseModel.Get<SystemPrintFormat>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["prgCode"] = prgCode });
        }
    }
}
