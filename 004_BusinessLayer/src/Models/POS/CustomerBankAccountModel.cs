/*
 * Reads a customer's active bank accounts for one company from cxc_cliecueban. Quotes in the codes
 * are doubled before the query is passed to DataLayer.BaseModel.
 */
using System;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class CustomerBankAccountModel
    {
        readonly string table_name = "cxc_cliecueban";
        /// <summary>
        /// Account numbers are trimmed. The aliases map the columns onto CustomerBankAccount
        /// properties.
        /// </summary>
        readonly string fields = "cia_codigo as CompanyCode, cli_codigo as CustomerCode, ban_codigo as BankCode, TRIM(cue_numero) as AccountNumber, " +
                                 "cue_estado as Status, cue_predeterminada as Default, actualizado as Updated";

        /// <summary>
        /// Method to get customer bank accounts.
        /// </summary>
        /// <param name="companyCode">Company code.</param>
        /// <param name="customerCode">Customer code.</param>
        public async Task<Entities.Response<Entities.POS.CustomerBankAccount>> Get(string companyCode, string customerCode)
        {
            // Only accounts with status 'A' are returned.
            string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{EscapeSql(companyCode)}' AND cue_estado = 'A' AND cli_codigo = '{EscapeSql(customerCode)}';";

            return await DataLayer.BaseModel.GetList<Entities.POS.CustomerBankAccount>(AppRepository.GetSettings(), query, true);
        }

        private static string EscapeSql(string value)
        {
            return value?.Replace("'", "''");
        }
    }
}
