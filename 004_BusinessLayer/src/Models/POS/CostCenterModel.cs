/*
 * Reads cost centers from cntrecen, either one by company and center number or all those a user is
 * linked to through sis_usu_centros.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace BusinessLayer.Models.POS
{
    public class CostCenterModel
    {
        private readonly string table_name = "cntrecen";

        private readonly string fields = "cia_codigo as CompanyCode, numecen as CostCenterCode, desccen as Description, centro_logo as Logo, centro_direccion as Address, centro_telefonos as Phones";

        public async Task<Response<CostCenter>> Get(string companyCatalogCode, string costCenterCode)
        {
            // numecen is compared as quoted text, with any embedded quotes doubled.
            string sql = "SELECT " + fields + " FROM " + table_name + " WHERE cia_codigo = '" + companyCatalogCode?.Replace("'", "''") + "' AND numecen = '" + costCenterCode?.Replace("'", "''") + "'";

            Response<CostCenter> Resp = await BaseModel.Get<CostCenter>(GetSettings(), sql, true);

            return Resp;
        }

        public async Task<Response<CostCenter>> GetAll(string companyCatalogCode, int userId)
        {
            // Joins on numecen = numcen to keep only the centers linked to userId, sorts by
            // numecen, and adds DescriptionText as number and description joined by " - ", so 10
            // and Warehouse give "10 - Warehouse".
            string sql = $"SELECT cc.cia_codigo as CompanyCode, numecen as CostCenterCode, desccen as Description, centro_logo as Logo, centro_direccion as Address, centro_telefonos as Phones, concat(numecen,' - ',desccen) as DescriptionText FROM cntrecen cc INNER JOIN sis_usu_centros uc ON(cc.cia_codigo = uc.cia_codigo AND cc.numecen = uc.numcen) WHERE cc.cia_codigo = '" + companyCatalogCode?.Replace("'", "''") + "'" + $" AND uc.usua_item = {userId}" + " ORDER BY numecen";

            Response<CostCenter> Resp = await BaseModel.GetList<CostCenter>(GetSettings(), sql, true);

            return Resp;
        }
    }
}
