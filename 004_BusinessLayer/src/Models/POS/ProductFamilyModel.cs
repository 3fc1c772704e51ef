/*
 * Looks up one product family in inv_claves by company code and numeric id through BaseModel.Get.
 */
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class ProductFamilyModel
    {
        private readonly string table_name = "inv_claves";
        readonly string fields = "cia_codigo as CompanyCode, clave_codigo as FamilyCode, clave_nombre as FamilyName, codigo as FamilyId, clave_no_puntos as NotGeneratePoints";

        public async Task<Response<ProductFamily>> Get(string companyCatalogCode, int familyId)
        {
            // Single quotes are doubled inside the literal, and a null company code becomes
            // cia_codigo = ''. familyId is written as a plain integer.
            string sql = "SELECT " + fields + " FROM " + table_name + " WHERE cia_codigo = '" + companyCatalogCode?.Replace("'", "''") + "'"
                + string.Format(" AND codigo = {0}", familyId);
            return await BaseModel.Get<ProductFamily>(AppRepository.GetSettings(), sql, true);
        }
    }
}
