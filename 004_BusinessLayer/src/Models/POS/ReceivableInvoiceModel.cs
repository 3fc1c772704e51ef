/*
 * Reads customer receivable invoices from cxc_facturas and lowers their balances when credit notes
 * are applied. Both Get overloads share one SELECT that joins each invoice to its inv_mov_head row
 * with transaction '3' for the NCF, and calls fn_revisa_monto_ckfuturos for an amount per invoice.
 * The first overload returns every open invoice of a customer in one currency; the second finds
 * one invoice by its combined code. Update subtracts an applied credit note amount and returns the
 * new balance.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
	public class ReceivableInvoiceModel
	{
		private static string Escape(object value)
		{
			return value == null ? null : value.ToString().Replace("'", "''");
		}

		public async Task<Response<ReceivableInvoice>> Get(string companyCode, string customerCode, int currencyId)
		{
			// InvoiceCode joins fact_tipo and fact_codigo, so type FA and number 100 give FA100,
			// and the join matches a header whose mov_codigo equals that same text. The LEFT JOIN
			// keeps invoices that have no header, and COALESCE gives them an empty NCF. The
			// subquery result is cast to numeric(14,2).
			var query = "SELECT f.cia_codigo as CompanyCode, f.fact_tipo as InvoiceType, f.fact_codigo as InvoiceNumber, f.fact_tipo||f.fact_codigo as InvoiceCode, f.fact_pagare as PromissoryNote, f.clie_codigo as CustomerCode, f.clie_nombre as CustomerName, f.fact_bruto as GrossAmount, f.fact_itbis as TaxAmount, f.fact_descuento as DiscountAmount, f.fact_monto as Amount, f.fact_balance as BalanceAmount, f.fact_fecha as Date, f.fact_condiciones as InvoiceConditions, f.fact_vence as ExpirationDate, f.fact_sistema as InvoiceSystem, f.mov_totbruto as GrossAmountTotal, f.mov_totneto as NetAmountTotal, f.mov_capital as CapitalAmount, f.numcen as CostCenterCode, COALESCE(h.mov_ncf, '') as InvoiceNcf, (SELECT vmonto_futuro::numeric(14,2) FROM fn_revisa_monto_ckfuturos(f.cia_codigo::VARCHAR, f.fact_tipo||f.fact_codigo::VARCHAR, f.cia_codigo::VARCHAR, f.fact_fecha::DATE, f.fact_pagare::VARCHAR)) as FuturisticAmount FROM cxc_facturas f LEFT JOIN inv_mov_head h ON (h.cia_codigo = f.cia_codigo AND h.mov_cliesupl = f.clie_codigo AND h.mov_codigo = f.fact_tipo||f.fact_codigo AND h.mov_transaccion = '3') WHERE f.cia_codigo = '" + Escape(companyCode) +
				"' AND f.clie_codigo = '" + Escape(customerCode) + "'" + string.Format(" AND f.id_moneda = {0}", currencyId) + " AND f.fact_balance > 0;";

			return await BaseModel.GetList<ReceivableInvoice>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}

		public async Task<Response<ReceivableInvoice>> Get(string companyCode, string invoiceCode, string customerCode)
		{
			// invoiceCode must be in the combined type-and-number form, because it is compared
			// with fact_tipo||fact_codigo. Balance is not filtered here, so fully paid invoices
			// are found too.
			var query = "SELECT f.cia_codigo as CompanyCode, f.fact_tipo as InvoiceType, f.fact_codigo as InvoiceNumber, f.fact_tipo||f.fact_codigo as InvoiceCode, f.fact_pagare as PromissoryNote, f.clie_codigo as CustomerCode, f.clie_nombre as CustomerName, f.fact_bruto as GrossAmount, f.fact_itbis as TaxAmount, f.fact_descuento as DiscountAmount, f.fact_monto as Amount, f.fact_balance as BalanceAmount, f.fact_fecha as Date, f.fact_condiciones as InvoiceConditions, f.fact_vence as ExpirationDate, f.fact_sistema as InvoiceSystem, f.mov_totbruto as GrossAmountTotal, f.mov_totneto as NetAmountTotal, f.mov_capital as CapitalAmount, f.numcen as CostCenterCode, COALESCE(h.mov_ncf, '') as InvoiceNcf, (SELECT vmonto_futuro::numeric(14,2) FROM fn_revisa_monto_ckfuturos(f.cia_codigo::VARCHAR, f.fact_tipo||f.fact_codigo::VARCHAR, f.cia_codigo::VARCHAR, f.fact_fecha::DATE, f.fact_pagare::VARCHAR)) as FuturisticAmount FROM cxc_facturas f LEFT JOIN inv_mov_head h ON (h.cia_codigo = f.cia_codigo AND h.mov_cliesupl = f.clie_codigo AND h.mov_codigo = f.fact_tipo||f.fact_codigo AND h.mov_transaccion = '3') WHERE f.cia_codigo = '" + Escape(companyCode) +
				"' AND f.fact_tipo||f.fact_codigo = '" + Escape(invoiceCode) + "' AND f.clie_codigo = '" + Escape(customerCode) + "';";

			return await BaseModel.Get<ReceivableInvoice>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}

		public async Task<Response<CreditNoteDetail>> Update(CreditNoteDetail creditNoteDetail)
		{
			// Subtracts AppliedAmount from fact_balance, so a balance of 500 with 200 applied
			// leaves 300. The document date is stored as yyyy-MM-dd in fact_fup and the amount in
			// fact_mup. RETURNING passes the new balance back as InvoiceBalance on the
			// CreditNoteDetail result; the row is matched by company, combined invoice code,
			// promissory note and cost center.
			var query = "UPDATE cxc_facturas" + string.Format(" SET fact_balance = fact_balance - {0},", creditNoteDetail.AppliedAmount) +
				" fact_fup = '" + creditNoteDetail.DocumentDate.ToString("yyyy-MM-dd") + "'," + 
				string.Format(" fact_mup = {0}", creditNoteDetail.AppliedAmount) +
				" WHERE cia_codigo = '" + Escape(creditNoteDetail.CompanyCode) + 
				"' AND fact_tipo||fact_codigo = '" + Escape(creditNoteDetail.InvoiceCode) + "' AND fact_pagare = '" + Escape(creditNoteDetail.PromissoryNote) +
				"' AND numcen = '" + Escape(creditNoteDetail.InvoiceCostCenterCode) + "' RETURNING fact_balance as InvoiceBalance;";

			return await BaseModel.Get<CreditNoteDetail>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}
	}
}
