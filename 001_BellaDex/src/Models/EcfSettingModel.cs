/*
 * Reads active rows of the sis.configuracion_fe table, either for all companies or for one company
 * by its code. EncfModel passes the single-company result to the provider factory.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MiroVia.Encf;
using BellaDex.Helpers;

namespace BellaDex.Models
{
    public class EcfSettingModel
    {

        private DatabaseHelper cm;
        private readonly string table_name;

        public EcfSettingModel(DatabaseHelper databaseHelper)
        {
            cm = databaseHelper;
            table_name = "sis.configuracion_fe";
        }

        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }

        public async Task<List<EcfSetting>> GetAll()
        {
            string query = "SELECT * FROM " + table_name + " WHERE activa = true;";

            return await cm.ExecuteQueryAsync<EcfSetting>(query);
        }

        public async Task<EcfSetting?> Get(string company_code)
        {
            string query = "SELECT * FROM " + table_name + " WHERE activa = true AND cia_codigo = '" + EscapeSql(company_code) + "';";

            // When a company has several active rows, the first one returned wins; the result is
            // null when none exists.
            return (await cm.ExecuteQueryAsync<EcfSetting>(query)).FirstOrDefault();
        }
    }
}
