/*
 * Reads the header of a reserved merchandise transaction from inv_mov_headx and maps it to
 * ReservedMerchandise. It looks the header up either by company, transaction code and cost center,
 * or by sequence number alone; both overloads return a single row through BaseModel.Get.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
	public class ReservedMerchandiseModel
	{
		/// <summary>
		/// Column list shared by both Get overloads. mov_monto_abono maps to PaidInAdvanceAmount
		/// and mov_balance to Balance.
		/// </summary>
		private string fields = "cia_codigo AS CompanyCode,mov_codigo AS TransactionCode,mov_cliesupl as CustomerCode,mov_cliesupln AS CustomerName,mov_cliesupld AS CustomerAddress,mov_cliesuplc AS CustomerCity,mov_cliesuplt AS CustomerPhoneNumber,mov_fecha AS Date,mov_notas1 AS NoteOne,mov_notas2 AS NoteTwo,"
					+ "mov_bruto AS GrossAmount,mov_descuento AS DiscountAmount,mov_itbis AS TaxAmount,mov_monto AS Amount,mov_flete AS Charge,vend_codigo AS SellerCode,mov_itbisp AS TaxPercent,"
					+ "mov_descuentop AS DiscountPercent,mov_pedido AS OrderCode,mov_crecon AS Type,mov_atencion AS Attention,mov_precio AS PriceType,mov_condiciones AS Conditions,mov_monto_abono AS PaidInAdvanceAmount,numcen AS CostCenterCode,mov_estado AS Status,mov_balance AS Balance";

		private static string Escape(object value)
		{
			return value == null ? null : value.ToString().Replace("'", "''");
		}

		public async Task<Response<ReservedMerchandise>> Get(string companyCatalogCode, string TransactionCode, string costCenterCode)
		{
			// The mov_transaccion = 'R' filter keeps out other transaction types, even when the
			// code and cost center match.
			var query = "SELECT " + this.fields + 
				" FROM " + "inv_mov_headx" +
				" WHERE cia_codigo = '" + Escape(companyCatalogCode) + "' " +
				" AND mov_transaccion = 'R' AND mov_codigo = '" + Escape(TransactionCode) + "' " +
				" AND numcen = '" + Escape(costCenterCode) + "'";

			return await BaseModel.Get<ReservedMerchandise>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}

		/// <summary>
		/// Matches on mov_secuencia only, with no company or transaction-type filter, so any header
		/// holding that sequence is returned whatever its type.
		/// </summary>
		public async Task<Response<ReservedMerchandise>> Get(int TransactionID)
		{			
			// The int is formatted straight into the SQL without quotes.
			var query = string.Format("SELECT {0} FROM inv_mov_headx WHERE mov_secuencia = {1}", fields, TransactionID);
			
			return await BaseModel.Get<ReservedMerchandise>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}
	}
}
