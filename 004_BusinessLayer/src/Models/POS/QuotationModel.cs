/*
 * Queries and updates quotation documents, with headers in inv_mov_headx and items in
 * inv_mov_itemx; every query filters on the transaction code held in transaction. GetAll builds a
 * header search from a company and date range plus optional filters, and the detail readers fetch
 * the items of one quotation keyed by company, cost center and quotation code. UpdateItemReduce
 * and UpdateOrderStatus write back received quantities and header status. String inputs pass
 * through Escape, and every query goes to BaseModel with the settings from
 * AppRepository.GetSettings(); headers map to Invoice and items to InvoiceDetail.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
	public class QuotationModel
	{
		/// <summary>
		/// Written as a quoted literal into every query of this class, so rows of other transaction
		/// types are never read or changed here.
		/// </summary>
		private readonly string transaction = "3";

		private readonly string table_name_header = "inv_mov_headx";

		/// <summary>
		/// QuotationCode and QuotationCostCenterCode are the keys that GetDetails(Invoice) later
		/// reads. COALESCE turns a null loyalty card code or sequence into 0.
		/// </summary>
		private readonly string fields_header = "cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as QuotationCode, mov_cliesupl as CustomerCode, mov_cliesupln as CustomerName, mov_itbis as TaxAmount, mov_fecha as Date, mov_bruto as GrossAmount, mov_descuento as DiscountAmount, mov_itbisp as TaxPercent, mov_descuentop as DiscountPercent, mov_monto as Amount, mov_crecon as InvoiceType, mov_condiciones as Conditions, mov_cliesupld as CustomerAddress, mov_cliesuplc as CustomerCity, mov_cliesuplt as CustomerPhone, mov_efectivo as CashAmount, mov_tarjeta as CardAmount, mov_cheque as ChequeAmount, cedula as CustomerIdCard, mov_usuario as User, mov_fechah as DateAndTime, mov_bancoc as ChequeBank, mov_cliesuplr as CustomerRnc, mov_ncf as Ncf, mov_ncftp as NcfType, COALESCE(codigo_tarpref,0) as LoyaltyCardCode, numcen as QuotationCostCenterCode, vend_codigo as SellerCode, mov_notas1 as NoteOne, mov_notas2 as NoteTwo, mov_pedido as OrderCode, COALESCE(mov_secuencia, 0) as QuotationSequence, mov_destino as Destination, mov_precio as Price, mov_pormayor as Wholesale, mov_estado as Status, mov_autorizado as Authorized, mov_confirmada as Confirmed, mov_estado as Status";

		private readonly string table_name_details = "inv_mov_itemx";

		/// <summary>
		/// mov_codigo is aliased to InvoiceCode, and UpdateItemReduce uses that value as the
		/// quotation code. TRIM strips padding from the reference.
		/// </summary>
		private readonly string fields_details = "cia_codigo as CompanyCode, mov_transaccion as TransactionCode, mov_codigo as InvoiceCode, TRIM(prod_referencia) as Reference, fact_codigo as BillCode, item_precio as ItemPrice, item_precio2 as ItemSalePrice, item_recibida as ItemReceived, item_conduce as ItemPackingSlip, item_cantidad as Quantity, item_nombre as ItemName, item_fecha as Date, item_cosneto as ItemCost, alma_codigo as WarehouseCode, item_descuento as ItemDiscount, item_mitbis as ItemHandlesTaxes, item_unidad as ItemUnit, item_rebajar as ItemReduce, codigo_oferta as DealId, numcen as CostCenterCode, desc_config as ConfiguredDiscount, porc_desc_config as ConfiguredDiscountPercent, id_unidad as UnitId, item_itbisp as ItemTaxPercent, COALESCE(mov_secuencia, 0) as Sequence, prod_con_descuento as ProductWithDiscount, item_kit as ItemKit, cantidad_combo as ComboQuantity, nombre_kit as KitName, item_itbis as ItemTaxAmount";

		private static string Escape(object value)
		{
			return value == null ? null : value.ToString().Replace("'", "''");
		}

		/// <summary>
		/// The dates are compared as quoted text, and BETWEEN includes both ends. Empty or null
		/// optional strings add no filter, and an amount left at 0 sets no bound.
		/// </summary>
		public async Task<Response<Invoice>> GetAll(string companyCode, string fromDate, string toDate, string costCenterCode = "", string sellerCode = "", string customerCode = "", decimal fromAmount = 0, decimal toAmount = 0, string documentNumber = "", string orderStatus = "", string orderType = "")
		{
			// Rows whose mov_status is '*' are always left out.
			var query = "SELECT " + this.fields_header + " FROM " + this.table_name_header + " WHERE cia_codigo = '" + Escape(companyCode) + "' AND mov_transaccion = '" + this.transaction + "' AND mov_status != '*' AND mov_fecha BETWEEN '" + Escape(fromDate) + "' AND '" + Escape(toDate) + "'";

			if (!string.IsNullOrEmpty(costCenterCode))
				query += " AND numcen = '" + Escape(costCenterCode) + "'";

			if (!string.IsNullOrEmpty(sellerCode))
				query += " AND vend_codigo = '" + Escape(sellerCode) + "'";

			if (!string.IsNullOrEmpty(customerCode))
				query += " AND mov_cliesupl = '" + Escape(customerCode) + "'";

			// If only fromAmount is set (100 and 0), the query gets mov_monto >= 100. If only
			// toAmount is set (0 and 500), it gets BETWEEN 0 AND 500. If both are set (100 and
			// 500), it gets BETWEEN 100 AND 500. If neither is above 0, no amount filter is added.
			if (fromAmount > 0 || toAmount > 0)
			{
				if (fromAmount > 0 && toAmount == 0)
				{
					query += string.Format(" AND mov_monto >= {0}", fromAmount);
				}
				else
				{
					query += string.Format(" AND mov_monto BETWEEN {0} AND {1}", fromAmount, toAmount);
				}
			}

			if (!string.IsNullOrEmpty(documentNumber))
				query += " AND mov_codigo = '" + Escape(documentNumber) + "'";

			if (!string.IsNullOrEmpty(orderStatus))
			{
				query += " AND mov_estado = '" + Escape(orderStatus) + "'";
			}
			else
			{
				// Without a status argument, only these five status codes are returned.
				query += " AND mov_estado IN ('A','R','I','C','N')";
			}

			if (!string.IsNullOrEmpty(orderType))
				query += " AND mov_crecon = '" + Escape(orderType) + "'";

			query += " ORDER BY mov_secuencia DESC";

			return await BaseModel.GetList<Invoice>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}

		/// <summary>
		/// Takes its keys from an Invoice header, such as one returned by GetAll, so invoice must
		/// not be null. Items come back in item_serial order.
		/// </summary>
		public async Task<Response<InvoiceDetail>> GetDetails(Invoice invoice)
		{
			var query = "SELECT " + this.fields_details + " FROM " + this.table_name_details + " WHERE cia_codigo = '" + Escape(invoice.CompanyCode) + 
				"' AND mov_codigo = '" + Escape(invoice.QuotationCode) + "' AND numcen = '" + Escape(invoice.QuotationCostCenterCode) + "' AND mov_transaccion = '" + this.transaction + "' ORDER BY item_serial;";

			return await BaseModel.GetList<InvoiceDetail>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}

		public async Task<Response<InvoiceDetail>> GetDetails(string companyCode, string costCenterCode, string quotationCode)
		{
			var query = "SELECT " + this.fields_details + " FROM " + this.table_name_details + " WHERE cia_codigo = '" + Escape(companyCode) +
				"' AND mov_codigo = '" + Escape(quotationCode) + "' AND numcen = '" + Escape(costCenterCode) + "' AND mov_transaccion = '" + this.transaction + "' ORDER BY item_serial;";

			return await BaseModel.GetList<InvoiceDetail>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}

		/// <summary>
		/// Keeps only items whose ordered quantity exceeds what has been received, treating a null
		/// received quantity as 0. Quantity 10 with 4 received is kept; 10 with 10 received is
		/// dropped.
		/// </summary>
		public async Task<Response<InvoiceDetail>> GetIncompleteDetails(string companyCode, string costCenterCode, string quotationCode)
		{
			var query = "SELECT " + this.fields_details + " FROM " + this.table_name_details + " WHERE cia_codigo = '" + Escape(companyCode) +
				"' AND mov_codigo = '" + Escape(quotationCode) + "' AND numcen = '" + Escape(costCenterCode) + "' AND mov_transaccion = '" + this.transaction + "' AND item_cantidad > COALESCE(item_recibida,0) ORDER BY item_serial;";

			return await BaseModel.GetList<InvoiceDetail>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}

		/// <summary>
		/// The reference is compared with prod_referencia as stored, without TRIM. A single row is
		/// returned through BaseModel.Get.
		/// </summary>
		public async Task<Response<InvoiceDetail>> GetDetail(string companyCode, string costCenterCode, string quotationCode, string reference)
		{
			var query = "SELECT " + this.fields_details + " FROM " + this.table_name_details + " WHERE cia_codigo = '" + Escape(companyCode) +
				"' AND mov_codigo = '" + Escape(quotationCode) + "' AND numcen = '" + Escape(costCenterCode) + "' AND prod_referencia = '" + Escape(reference) + "' AND mov_transaccion = '" + this.transaction + "' ORDER BY item_serial;";

			return await BaseModel.Get<InvoiceDetail>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}

		public async Task<Response<InvoiceDetail>> UpdateItemReduce(InvoiceDetail detail)
		{
			// Adds detail.Quantity to item_recibida of every item row matching company, quotation
			// (taken from InvoiceCode), cost center and reference, so 4 received plus a quantity
			// of 3 gives 7. Each call adds again, so one delivery has to be applied only once.
			var query = "UPDATE " + this.table_name_details + string.Format(" SET item_recibida = item_recibida + {0}", detail.Quantity) +
				" WHERE cia_codigo = '" + Escape(detail.CompanyCode) + "' AND mov_codigo = '" + Escape(detail.InvoiceCode) +
				"' AND numcen = '" + Escape(detail.CostCenterCode) + "' AND prod_referencia = '" + Escape(detail.Reference) + "' AND mov_transaccion = '" + this.transaction + "';";

			return await BaseModel.Get<InvoiceDetail>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}

		public async Task<Response<InvoiceDetail>> UpdateOrderStatus(string companyCode, string costCenterCode, string quotationCode, string status, int userId)
		{
			// Writes the escaped status to the header matched by company, quotation code, cost
			// center and transaction. The outcome comes back through BaseModel.Get as an
			// InvoiceDetail response.
			var query = "UPDATE " + this.table_name_header + " SET mov_estado = '" + Escape(status) + "' WHERE cia_codigo = '" + Escape(companyCode) +
				"' AND mov_codigo = '" + Escape(quotationCode) + "' AND numcen = '" + Escape(costCenterCode) + "' AND mov_transaccion = '" + this.transaction + "';";

			return await BaseModel.Get<InvoiceDetail>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}
	}
}
