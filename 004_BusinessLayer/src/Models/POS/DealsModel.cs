/*
 * Reads deal data for the point of sale from vinv_ofertas and from database functions. It covers
 * which deals apply to a product and quantity, how much of a deal has been used, whether a deal is
 * enabled for a cash box and on which days, and what discount applies to a line. Each method
 * builds one SQL string, escaping text arguments and formatting numbers into it, and returns the
 * BaseModel response. Dates are taken from the database server's NOW() rather than the client
 * clock.
 */
using DataLayer;
using Entities;
using Entities.POS;
using static BusinessLayer.Repositories.POS.AppRepository;
using System;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class DealsModel
    {
        /// <summary>
        /// Queried by Get, the only method here that selects from it; the others read other tables
        /// or functions.
        /// </summary>
        private readonly string table_name = "vinv_ofertas";
        /// <summary>
        /// A missing fecha_lim is reported as 2100-12-31, so open-ended deals get a real EndDate.
        /// </summary>
        private readonly string fields = "codigo as DealID, " +
                                        "cia_codigo as CompanyCode, " +
                                        "nombre as DealName, " +
                                        "coalesce(fecha_lim,'2100-12-31') as EndDate, " +
                                        "tipo_oferta as DealType, " +
                                        "estado as DealStatus, " +
                                        "prod_referencia as Referecence, " +
                                        "cantidad as ProductQuantity, " +
                                        "fecha_inicio as StartDate, " +
                                        "prod_nombre as ProductName " +
                                        ", prod_referencia2 as Reference2, " +
                                        "prod_nombre2 as ProductName2, " +
                                        "cantidad_ofe as DealQuantity, " +
                                        "precio_ofe as DealPrice, " +
                                        "tipo, " +
                                        "cantidad_lim as QuantityLimit, " +
                                        "cantidad_disp as AvailableQuantity, " +
                                        "id_unidad as UnitID, " +
                                        "unid_nombre as UnitDescription";

        /// <summary>
        /// Doubles single quotes for values placed inside SQL literals; null stays null and
        /// concatenates as empty text.
        /// </summary>
        private static string Escape(string value) => value?.Replace("'", "''");

        /// <summary>
        /// Returns active type-1 deals for the unit that are running today. A deal matches as the
        /// primary product when its threshold cantidad is at most the requested quantity, or as the
        /// secondary reference whatever the quantity; for example Cantidad 5 matches cantidad 3 but
        /// not 6.
        /// </summary>
        public async Task<Response<Deals>> Get(string companyCatalogCode, string Reference, decimal Cantidad, int UnitID)
        {
            string sql = "SELECT " + fields + " FROM " + table_name +
            " WHERE cia_codigo = '" + Escape(companyCatalogCode) + "' AND ((prod_referencia = '" + Escape(Reference) + "'" +
            String.Format(CultureInfo.InvariantCulture, " AND cantidad <= {0})", Cantidad) +
            " OR (prod_referencia2 = '" + Escape(Reference) + "')) AND estado = 'A' AND fecha_inicio <= NOW()::DATE AND COALESCE(FECHA_LIM,NOW()::DATE) >= NOW()::DATE AND tipo_oferta = 1" +
            String.Format(" AND id_unidad = {0}", UnitID);

            return await BaseModel.GetList<Deals>(GetSettings(), sql);
        }

        public async Task<Response<DealUsage>> GetUsage(string companyCatalogCode, int DealID, string Reference)
        {
            // Reads the used and available counts that balance_oferta computes for the deal and
            // product reference.
            string sql = "SELECT vusados AS Used, vdisponible AS Available" +
            String.Format(" FROM balance_oferta('{0}', {1}, '{2}')", Escape(companyCatalogCode), DealID, Escape(Reference));

            return await BaseModel.GetList<DealUsage>(GetSettings(), sql);
        }

        public async Task<Response<DealCashBox>> GetDealApplyCashbox(int DealID, string cashBoxCode)
        {
            // Returns a row only when the deal is linked to the cash box, joining on the box's
            // internal codigo while filtering by its caja_cod.
            string sql = "SELECT o.codigo_oferta AS OfferID FROM inv_ofertas_cajas o INNER JOIN inv_cajas c ON c.codigo = o.codigo_caja" +
            String.Format(" WHERE o.codigo_oferta = {0}", DealID) +
            " AND c.caja_cod = '" + Escape(cashBoxCode) + "'";

            return await BaseModel.Get<DealCashBox>(GetSettings(), sql);
        }

        public async Task<Response<DealDays>> GetDealDays(int DealID)
        {
            // Each row pairs a configured day number with the server's current date and ISO
            // weekday (Monday 1 to Sunday 7), so both values needed for a comparison come back
            // together.
            string sql = "SELECT dia AS DayNumber, NOW()::DATE AS Date, (extract(isodow from date (NOW()::DATE)))::INTEGER AS CurrentDayOfWeek FROM inv_ofertas_dias" +
            String.Format(" WHERE codigo_oferta = {0} ", DealID);

            return await BaseModel.GetList<DealDays>(GetSettings(), sql);
        }

        public async Task<Response<DealDiscount>> GetDealDiscount(string companyCode, string cashBoxCode, string Reference, string customerCode, string companyCatalogCode, decimal ItemQuantity, int UnitID)
        {
            // Delegates the discount decision to revisa_oferta_descuento at the server's current
            // date; a null OnlySecondProduct is returned as false.
            string sql = "SELECT xdescuento AS Discount, xcodigo AS DealId, COALESCE(xsolosegundoproducto, false) AS OnlySecondProduct FROM revisa_oferta_descuento('" + Escape(companyCode) + "'::VARCHAR, '" + Escape(cashBoxCode) + "'::VARCHAR, '"
             + Escape(Reference) + "'::VARCHAR, '" + Escape(customerCode) + "'::VARCHAR, NOW()::DATE, '" + Escape(companyCatalogCode) + "'::VARCHAR," +
             String.Format(CultureInfo.InvariantCulture, " {0}::NUMERIC, {1}::INTEGER)", ItemQuantity, UnitID);

            return await BaseModel.Get<DealDiscount>(GetSettings(), sql);
        }
    }
}
