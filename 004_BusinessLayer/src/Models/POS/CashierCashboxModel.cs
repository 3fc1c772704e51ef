/*
 * Lists the cashbox assignments of one cashier in one company from inv_cajeros_cajas, including
 * the predeterminado column mapped to Default.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// CUSTOMS
    /// </summary>
    public class CashierCashboxModel
    {
        private readonly string table_name = "inv_cajeros_cajas";

        private readonly string fields = "cia_codigo as CompanyCode, caje_codigo as CashierCode, caja_codigo as CashboxCode, predeterminado as Default";

        public Task<Response<CashierCashbox>> Get(string companyCatalogCode, string cashierCode)
        {
            // The task from BaseModel is returned directly without awaiting. Single quotes in both
            // codes are doubled, and a null code becomes empty text.
            string query = $"SELECT {fields} FROM {table_name} WHERE caje_codigo = '{ cashierCode?.Replace("'", "''") }' AND cia_codigo = '{ companyCatalogCode?.Replace("'", "''") }';";
            return BaseModel.GetList<CashierCashbox>(AppRepository.GetSettings(), query);
        }
    }
}
