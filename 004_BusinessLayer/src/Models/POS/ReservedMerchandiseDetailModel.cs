/*
 * Reads the item lines of one reserved merchandise transaction (mov_transaccion 'R') from
 * inv_mov_itemx. Each line is joined to inv_productos for the product name and fraction flag and
 * mapped to ReservedMerchandiseDetail. Each line's tax percent comes from fac_impuestoproductos,
 * evaluated at the given date.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
	public class ReservedMerchandiseDetailModel
	{
		/// <summary>
		/// HandleTaxes is 'E' when item_mitbis is '=', otherwise empty. DiscountAmount is always 0
		/// and DiscountApplied always false. Fractionated is false only when prod_fraccionado is
		/// 'N', so a product missing from the LEFT JOIN comes out true.
		/// </summary>
		private readonly string fields = "t.cia_codigo as CompanyCode, TRIM(t.prod_referencia) as Reference, TRIM(p.prod_nombre) as Name, " +
					"t.item_cantidad as Quantity, t.item_rebajar as Reduce, t.item_precio as GrossPrice, (case when t.item_mitbis ='=' then 'E' else '' end)::varchar(1) as HandleTaxes, " +
					"t.item_descuento as DiscountPercent, 0 as DiscountAmount, t.alma_codigo as WarehouseCode, t.item_semanap as Net, TRIM(t.item_unidad) as Unit, " +
					"t.item_precio2 as ListPrice, t.porc_desc_config as ProductDiscountPercent, t.id_unidad as UnitId, false AS DiscountApplied, " +
					"CASE WHEN(p.prod_fraccionado = 'N') THEN false else true END as Fractionated";

		private static string Escape(object value)
		{
			return value == null ? null : value.ToString().Replace("'", "''");
		}

		public async Task<Response<ReservedMerchandiseDetail>> GetDetails(string companyCatalogCode, string TransaccionCode, string costCenterCode, DateTime transactionDate)
		{
			var query = "SELECT " + this.fields +
				", (select px_itbis from fac_impuestoproductos(t.cia_codigo, t.prod_referencia, '" + transactionDate.ToString("yyyy/MM/dd") + "'::date) as (px_itbis numeric(6,3), py_itbis numeric(6,3))) as TaxPercent " +
				"FROM inv_mov_itemx t LEFT JOIN inv_productos p " +
				" ON (t.cia_codigo = p.cia_codigo " + 
				" AND t.prod_referencia = p.prod_referencia) " +
				" WHERE t.cia_codigo = '" + Escape(companyCatalogCode) + "' AND t.mov_transaccion ='R' " +
				" AND t.mov_codigo = '" + Escape(TransaccionCode) + "' AND t.numcen='" + Escape(costCenterCode) + "' " +
				" AND t.item_status <> '*'";

			return await BaseModel.GetList<ReservedMerchandiseDetail>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}
	}
}
