/*
 * Looks up the cashboxes assigned to a user within a company in sis_usu_cajas, either all of them
 * or only those matching one cashbox code. Both methods return the BaseModel task directly instead
 * of awaiting it.
 */
using Entities;
using Entities.POS;
using DataLayer;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class UserCashboxModel
    {
        private readonly string table_name = "sis_usu_cajas";
        private readonly string fields = "usua_item as UserId, cia_codigo as CompanyCode, caja_codigo as CashboxCode, predeterminado as Default";

        public Task<Response<UserCashbox>> Get(string companyCatalogCode, int userId)
        {
            // Doubling single quotes keeps a code like A'B inside its literal. A null code
            // produces cia_codigo = '', which matches only empty codes.
            string sql = "SELECT " + this.fields + " FROM " + this.table_name + $" WHERE usua_item = {userId}" +
                         " AND cia_codigo = '" + companyCatalogCode?.Replace("'", "''") + "';";
            return BaseModel.GetList<UserCashbox>(AppRepository.GetSettings(), sql);
        }

        public Task<Response<UserCashbox>> Get(string companyCatalogCode, int userId, string cashboxcode)
        {
            string sql = "SELECT " + this.fields + " FROM " + this.table_name + $" WHERE usua_item = {userId}" +
                         " AND cia_codigo = '" + companyCatalogCode?.Replace("'", "''") + "' AND caja_codigo = '" + cashboxcode?.Replace("'", "''") + "';";
            return BaseModel.GetList<UserCashbox>(AppRepository.GetSettings(), sql);
        }



    }
}
