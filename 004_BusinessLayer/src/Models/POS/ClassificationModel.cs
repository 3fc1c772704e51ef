/*
 * Reads departments from inv_departamentos for a company and aliases their columns to
 * Classification properties through the shared fields list. Lookups go by a single department code
 * or by company, or are narrowed by the products in inv_productos that reference each department.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace BusinessLayer.Models.POS
{
    public class ClassificationModel
    {
        private readonly string table_name = "inv_departamentos";

        /// <summary>
        /// Column list shared by the three queries on the bare table; codigo comes back as
        /// ClassificationId and depa_codigo as ClassificationCode.
        /// </summary>
        private readonly string fields = "cia_codigo as CompanyCode, codigo as ClassificationId, depa_codigo as ClassificationCode, depa_nombre as ClassificationName, depa_no_bar_restaurant as DontShowInRestaurant, depa_imagen as ImageName";

        public async Task<Response<Classification>> Get(string companyCatalogCode, string classificationCode)
        {
            string sql = "SELECT " + fields + " FROM " + table_name + " WHERE cia_codigo = '" + companyCatalogCode?.Replace("'", "''") + "' AND depa_codigo = '" + classificationCode?.Replace("'", "''") + "'";

            Response<Classification> Resp = await BaseModel.Get<Classification>(GetSettings(), sql, true);

            return Resp;
        }
        public async Task<Response<Classification>> GetAll(string companyCatalogCode)
        {
            string sql = "SELECT " + fields + " FROM " + table_name + " WHERE cia_codigo = '" + companyCatalogCode?.Replace("'", "''") + "'";

            Response<Classification> Resp = await BaseModel.GetList<Classification>(GetSettings(), sql, true);

            return Resp;
        }
        public async Task<Response<Classification>> GetAllWithWeghtyProducts(string companyCatalogCode)
        {
            // Keeps only departments with at least one product whose prod_status is not 'N' and
            // whose prod_pesado is nonzero; the company filter is repeated inside the subquery so
            // that products of other companies with the same department code do not count.
            string sql = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{companyCatalogCode?.Replace("'", "''")}' AND depa_codigo IN (SELECT depa_codigo FROM inv_productos WHERE cia_codigo = '{companyCatalogCode?.Replace("'", "''")}' AND prod_status <> 'N' AND prod_pesado != 0)";

            Response<Classification> Resp = await BaseModel.GetList<Classification>(GetSettings(), sql, true);

            return Resp;
        }

        public async Task<Response<Classification>> GetAllForRestaurant(string companyCatalogCode, int userId)
        {
            // The column list is written out again with a d. prefix because cia_codigo and
            // depa_codigo also exist in the joined sis_usu_departamento table. A department is
            // returned only if it is linked to userId, has depa_no_bar_restaurant false, and has a
            // product whose prod_status is not 'N'.
            string sql = $"SELECT d.cia_codigo as CompanyCode, d.codigo as ClassificationId, d.depa_codigo as ClassificationCode, d.depa_nombre as ClassificationName, d.depa_no_bar_restaurant as DontShowInRestaurant, d.depa_imagen as ImageName FROM inv_departamentos d INNER JOIN sis_usu_departamento u ON d.cia_codigo = u.cia_codigo AND d.depa_codigo = u.depa_codigo WHERE d.cia_codigo = '{companyCatalogCode?.Replace("'", "''")}' AND d.depa_no_bar_restaurant = false AND u.usua_item = {userId} AND d.depa_codigo IN (SELECT p.depa_codigo FROM inv_productos p WHERE p.cia_codigo = '{companyCatalogCode?.Replace("'", "''")}' AND p.prod_status <> 'N')";

            Response<Classification> Resp = await BaseModel.GetList<Classification>(GetSettings(), sql, true);

            return Resp;
        }
    }
}
