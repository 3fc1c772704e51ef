/*
 * Reads bank data for one company: the bank list from cxc_bancos and the active bank accounts from
 * cntrebat. Both results come back as lists through BaseModel.GetList.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
  public class BankModel
  {
    readonly string table_name = "cxc_bancos";
    readonly string fields = "cia_codigo as CompanyCode, banc_codigo as BankCode, banc_nombre as BankName";

    private static string EscapeLiteral(object value) => value?.ToString().Replace("'", "''");

    public async Task<Response<Bank>> Get(string companyCode)
    {
      string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{EscapeLiteral(companyCode)}'";

      return await BaseModel.GetList<Bank>(AppRepository.GetSettings(), query, true);
    }

    public async Task<Response<BankAccount>> GetAccounts(string companyCode)
    {
      // DISTINCT ON keeps one row per trimmed account number, namely the first under ORDER BY 1,3.
      // Among duplicates, the row with the lowest bank name wins. A null name becomes '' and a
      // null currency becomes 0.
      string query = $"SELECT DISTINCT ON (TRIM(cueban)) TRIM(cueban) as AccountNumber, cia_codigo as CompanyCode, TRIM(COALESCE(nomban, '')) as BankName, COALESCE(id_moneda, 0) as CurrencyId FROM cntrebat WHERE cia_codigo = '{EscapeLiteral(companyCode)}' AND activo = 1 ORDER BY 1,3;";

      return await BaseModel.GetList<BankAccount>(AppRepository.GetSettings(), query, true);
    }
  }
}
