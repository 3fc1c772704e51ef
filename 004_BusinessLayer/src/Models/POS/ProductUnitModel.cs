/*
 * Reads unit rows of inv_unidadest for one product of a company catalog. One Get overload adds one
 * of four price columns, chosen by name, as an extra Price column and returns a list. The other
 * narrows to one unit id and returns a single row.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;
using System;

namespace BusinessLayer.Models.POS
{
	public class ProductUnitModel
	{
		private readonly string table_name = "inv_unidadest";

		private readonly string fields = "cia_codigo as CompanyCode, prod_referencia as Reference, id_unidad as UnitId, unid_codigo as Unit, unid_barra as Barcode, unid_precio1 as PriceOne, unid_precio2 as PriceTwo, unid_precio3 as PriceThree, unid_precio4 as PriceFour, unid_sumaresta as AddSubtract, unid_factor as Factor, unid_fraccionada as Fractionated, unid_nogenera_puntos as NotGeneratePoints";

		/// <summary>
		/// The only column names PriceColumn accepts. The chosen one is placed in the SQL as a
		/// column name, not as a quoted value.
		/// </summary>
		private static readonly string[] price_columns = { "unid_precio1", "unid_precio2", "unid_precio3", "unid_precio4" };

		private static string Escape(object value)
		{
			return value == null ? null : value.ToString().Replace("'", "''");
		}

		/// <summary>
		/// Matches after trimming and ignoring case, and returns the name as stored here, so "
		/// UNID_PRECIO2 " gives unid_precio2. Null or any other text throws ArgumentException
		/// before a query is built.
		/// </summary>
		private static string PriceColumn(string unitPrice)
		{
			var column = Array.Find(price_columns, c => string.Equals(c, unitPrice == null ? null : unitPrice.Trim(), StringComparison.OrdinalIgnoreCase));

			if (column == null)
				throw new ArgumentException("Unknown unit price column.", nameof(unitPrice));

			return column;
		}

		public async Task<Response<ProductUnit>> Get(string companyCatalogCode, string reference, string unitPrice)
		{
			var query = "SELECT " + this.fields + ", " + PriceColumn(unitPrice) + " AS Price FROM " + this.table_name + " WHERE cia_codigo = '" + Escape(companyCatalogCode) + "' AND prod_referencia = '" + Escape(reference) + "'";

			return await BaseModel.GetList<ProductUnit>(
				AppRepository.GetSettings(),
				query,
				true);
		}

		public async Task<Response<ProductUnit>> Get(string companyCatalogCode, string reference, int unitId)
		{
			// unitId is an int, so it is written as a bare number without quotes.
			var query = "SELECT " + this.fields + " FROM " + this.table_name + " WHERE cia_codigo = '" + Escape(companyCatalogCode) + "' AND prod_referencia = '" + Escape(reference) + "'" + string.Format(" AND id_unidad = {0}", unitId);

			return await BaseModel.Get<ProductUnit>(
				AppRepository.GetSettings(),
				query,
				true);
		}
	}
}
