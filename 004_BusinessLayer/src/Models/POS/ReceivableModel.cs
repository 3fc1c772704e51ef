/*
 * Reads payment totals from cxc_mov_head for one cash-box balancing sequence. Cash, card, cheque,
 * other and total amounts map to Receivable, and a null paid-back amount becomes 0.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
	public class ReceivableModel
	{
		private readonly string table_name = "cxc_mov_head";

		private readonly string fields = "mov_efectivo as CashAmount, mov_tarjeta as CardAmount, mov_cheque as ChequeAmount, mov_monto as Amount, mov_otros as OthersAmount, COALESCE(mov_devuelta, 0) as PaidBackAmount, mov_cierre as Closure";

		private static string Escape(object value)
		{
			return value == null ? null : value.ToString().Replace("'", "''");
		}

		public async Task<Response<Receivable>> Get(string companyCode, double cashboxBalancingSequence)
		{
			
			// Covers every company whose CIA_RDATOS equals companyCode, not only that one code.
			// Only RI, RO and RA transactions are kept, excluding status '*', and mov_via_banco
			// must be 0 or null.
			var query = "SELECT " + this.fields + " FROM " + this.table_name + 
				" WHERE cia_codigo in(SELECT CIA_CODIGO FROM SIS_COMPANIAS WHERE CIA_RDATOS='" + Escape(companyCode) +
                "') and (mov_transaccion = 'RI' OR mov_transaccion = 'RO' OR mov_transaccion = 'RA') AND mov_status <> '*' AND COALESCE(mov_via_banco, 0) = 0" +
				string.Format(" AND mov_secuenciacuadre = {0}", cashboxBalancingSequence);

			return await BaseModel.GetList<Receivable>(Repositories.POS.AppRepository.GetSettings(), query, true);
		}
	}
}
