/*
 * Reads one company's accounts receivable customer settings from cxc_set_clientes. It builds a
 * SELECT from the fixed column list and hands it to BaseModel.Get, along with the connection
 * settings from AppRepository.GetSettings.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
  public class AccountRecivableSettingsModel
  {
    readonly string table_name = "cxc_set_clientes";
    /// <summary>
    /// Each column gets an English alias through AS. The gap after the first AS is a tab, which SQL
    /// reads as ordinary whitespace.
    /// </summary>
    readonly string fields = "cia_codigo AS\tCompanyCode, cod_auto AS AutomaticCode, msg_auto AS WarnDuplicatedName, itbis_auto AS MandatoryOrder, credito_auto AS ClosedCredit, tip_auto AS AccountRecivableCode, zon_auto AS ZoneCode, ven_auto AS SellerCode, cob_auto AS CollectorCode, lim_auto AS CreditLimit, cond_auto AS CreditCondition, desc_auto AS DiscountPercent, tippre_auto AS PriceType, ncf_auto AS NcfType, szon_auto AS SubZoneCode, id_pais AS CountryID, id_provincia AS ProvinceID, id_ciudad AS CityID, id_sector AS SectorID, clie_buscarpor AS SearchByCriteria, busqueda_interactiva AS InteractiveSearch, cargar_busqueda AS LoadSearch, cant_ck_devuelto AS ReturnedCheck, cant_fact_pendiente AS PendingBills, condicion_busqueda AS SearchTerms, porciento_retencion_gob AS GovermentHoldPercent, colorear_historialdetallado AS DetailedHistoryColoring";

    /// <summary>
    /// Doubles every single quote so the value stays inside one SQL string literal, so O'Neil
    /// becomes O''Neil. A null value interpolates as nothing, which leaves an empty literal ''.
    /// </summary>
    private static string EscapeLiteral(object value) => value?.ToString().Replace("'", "''");

    public async Task<Response<AccountRecivableSettings>> Get(string companyCode)
    {
      string query = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = '{EscapeLiteral(companyCode)}'";

      return await BaseModel.Get<AccountRecivableSettings>(AppRepository.GetSettings(), query, true);
    }
  }
}
