/*
 * Reads companies from sis_companias and, where a user is involved, per-user flags from
 * sis_mov_cia. Get by code returns one company, GetDefault returns the company marked
 * predeterminada for a user, and Get by user returns a list of that user's companies, or of every
 * company when UserId is 1. The queries share one column list: nullable currency settings become 0
 * through COALESCE, and DescriptionText joins code and name, so 01 and Main give "01 - Main".
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using static BusinessLayer.Repositories.POS.AppRepository;

namespace BusinessLayer.Models.POS
{
    public class CompanyModel
    {
        private readonly string table_name = "sis_companias";

        public async Task<Response<Company>> Get(string companyCode)
        {
            // Without a user there is no sis_mov_cia row to read, so ConsolidatedInvoice is the
            // constant false.
            string sql = $"SELECT c.cia_codigo as CompanyCode, cia_nombre as Name, cia_direccion as Address, cia_ciudad as City, cia_telefonos as Phones, cia_rnc as Rnc, cia_expira as Expiration, cia_status as Status, cia_rdatos as CompanyCatalogCode, cia_webemail as Web, cia_slogan as Slogan, cia_propietario as Owner, cia_visible as Visible, cia_impresorafiscal as FiscalPrinter, cia_conectada_pos_cardnet as CardnetConnected, cia_conectada_pos_quaberix as QuaberixConnected, cia_conectada_pos_visanet as VisanetConnected, false as ConsolidatedInvoice, cia_rcxc as CompanyCustomerCatalogCode, cia_metodocosto as CostMethod, c.cia_facturacionelectronica as ElectronicBilling, c.cia_usar_seriales as UseSerials, c.cia_maneja_lotes as UseLots, COALESCE(cia_multimoneda, 0) as MultiCurrency, cia_multimoneda_fact as MultiCurrencyBilling, COALESCE(id_moneda, 0) as FunctionalCurrencyId, COALESCE(id_moneda_local, 0) as LocalCurrencyId, COALESCE(id_segunda_moneda, 0) as SecondCurrencyId, concat(c.cia_codigo,' - ',cia_nombre) as DescriptionText FROM {table_name} c WHERE c.cia_codigo = '{companyCode?.Replace("'", "''")}';";

            Response<Company> Resp = await BaseModel.Get<Company>(GetSettings(), sql, true);

            return Resp;
        }

        public async Task<Response<Company>> GetDefault(User user)
        {
            // Only the user's link rows with predeterminada true are joined, and ORDER BY sorts
            // them by company code before BaseModel.Get receives the result.
            string sql = $"SELECT c.cia_codigo as CompanyCode, cia_nombre as Name, cia_direccion as Address, cia_ciudad as City, cia_telefonos as Phones, cia_rnc as Rnc, cia_expira as Expiration, cia_status as Status, cia_rdatos as CompanyCatalogCode, cia_webemail as Web, cia_slogan as Slogan, cia_propietario as Owner, cia_visible as Visible, cia_impresorafiscal as FiscalPrinter, cia_conectada_pos_cardnet as CardnetConnected, cia_conectada_pos_quaberix as QuaberixConnected, cia_conectada_pos_visanet as VisanetConnected, uc.set_factura_consolidada_puntoventa as ConsolidatedInvoice, cia_rcxc as CompanyCustomerCatalogCode, cia_metodocosto as CostMethod, c.cia_facturacionelectronica as ElectronicBilling, c.cia_usar_seriales as UseSerials, c.cia_maneja_lotes as UseLots, COALESCE(cia_multimoneda, 0) as MultiCurrency, cia_multimoneda_fact as MultiCurrencyBilling, COALESCE(id_moneda, 0) as FunctionalCurrencyId, COALESCE(id_moneda_local, 0) as LocalCurrencyId, COALESCE(id_segunda_moneda, 0) as SecondCurrencyId, concat(c.cia_codigo,' - ',cia_nombre) as DescriptionText FROM {table_name} c INNER JOIN sis_mov_cia uc ON(c.cia_codigo = uc.cia_codigo AND predeterminada) WHERE uc.usua_item = {user.UserId} ORDER BY c.cia_codigo";

            Response<Company> Resp = await BaseModel.Get<Company>(GetSettings(), sql, true);

            return Resp;
        }

        public async Task<Response<Company>> Get(User user)
        {
            // The inner join lists only companies linked to the user; ConsolidatedInvoice and
            // Default fall back to false when their link columns are null.
            string sql = $"SELECT c.cia_codigo as CompanyCode, cia_nombre as Name, cia_direccion as Address, cia_ciudad as City, cia_telefonos as Phones, cia_rnc as Rnc, cia_expira as Expiration, cia_status as Status, cia_rdatos as CompanyCatalogCode, cia_webemail as Web, cia_slogan as Slogan, cia_propietario as Owner, cia_visible as Visible, cia_impresorafiscal as FiscalPrinter, cia_conectada_pos_cardnet as CardnetConnected, cia_conectada_pos_quaberix as QuaberixConnected, cia_conectada_pos_visanet as VisanetConnected, coalesce(uc.set_factura_consolidada_puntoventa, false) as ConsolidatedInvoice, coalesce(uc.predeterminada, false) as Default, cia_rcxc as CompanyCustomerCatalogCode, cia_metodocosto as CostMethod, c.cia_facturacionelectronica as ElectronicBilling, c.cia_usar_seriales as UseSerials, c.cia_maneja_lotes as UseLots, COALESCE(cia_multimoneda, 0) as MultiCurrency, cia_multimoneda_fact as MultiCurrencyBilling, COALESCE(id_moneda, 0) as FunctionalCurrencyId, COALESCE(id_moneda_local, 0) as LocalCurrencyId, COALESCE(id_segunda_moneda, 0) as SecondCurrencyId, concat(c.cia_codigo,' - ',cia_nombre) as DescriptionText FROM {table_name} c INNER JOIN sis_mov_cia uc ON(c.cia_codigo = uc.cia_codigo) WHERE uc.usua_item = {user.UserId}";

            // For UserId 1 the query is replaced with a LEFT JOIN that has the user condition in
            // its ON clause, so every company is returned, and companies with no link row for that
            // user get false for both flags.
            if (user.UserId == 1)
                sql = $"SELECT c.cia_codigo as CompanyCode, cia_nombre as Name, cia_direccion as Address, cia_ciudad as City, cia_telefonos as Phones, cia_rnc as Rnc, cia_expira as Expiration, cia_status as Status, cia_rdatos as CompanyCatalogCode, cia_webemail as Web, cia_slogan as Slogan, cia_propietario as Owner, cia_visible as Visible, cia_impresorafiscal as FiscalPrinter, cia_conectada_pos_cardnet as CardnetConnected, cia_conectada_pos_quaberix as QuaberixConnected, cia_conectada_pos_visanet as VisanetConnected, coalesce(uc.set_factura_consolidada_puntoventa, false) as ConsolidatedInvoice, coalesce(uc.predeterminada, false) as Default, cia_rcxc as CompanyCustomerCatalogCode, cia_metodocosto as CostMethod, c.cia_facturacionelectronica as ElectronicBilling, c.cia_usar_seriales as UseSerials, c.cia_maneja_lotes as UseLots, COALESCE(cia_multimoneda, 0) as MultiCurrency, cia_multimoneda_fact as MultiCurrencyBilling, COALESCE(id_moneda, 0) as FunctionalCurrencyId, COALESCE(id_moneda_local, 0) as LocalCurrencyId, COALESCE(id_segunda_moneda, 0) as SecondCurrencyId, concat(c.cia_codigo,' - ',cia_nombre) as DescriptionText FROM {table_name} c LEFT JOIN sis_mov_cia uc ON(c.cia_codigo = uc.cia_codigo AND uc.usua_item = {user.UserId})";

            // Appended after the branch so that either query is sorted by company code.
            sql = sql + " ORDER BY c.cia_codigo";

            Response<Company> Resp = await BaseModel.GetList<Company>(GetSettings(), sql, true);

            return Resp;
        }
    }
}
