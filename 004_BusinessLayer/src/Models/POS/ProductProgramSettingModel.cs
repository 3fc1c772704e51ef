/*
 * Reads rows of pos.programa_configuracion and maps each column to a ProductProgramSetting
 * property through the aliases in fields. Get looks up one program by name, and GetAll returns
 * every row in id order; both build SQL text and hand it with the repository settings to
 * BaseModel.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;
using System;

namespace BusinessLayer.Models.POS
{
	public class ProductProgramSettingModel
	{
		private readonly string table_name = "pos.programa_configuracion";

		private readonly string fields = "id_configuracion as Id, programa as Name, codigo_estado as StateCode, aplica_impuesto as ApplyTaxes, aplicar_auto_primero as AutomApplyPaymentFirst, permitir_pago_parcial as AllowPartialPayment, validar_wic_apl as ValidateWicApl, accion_falta_wic as MissingWicAction, codigo_tipo_tarjeta as CardTypeId";

		/// <summary>
		/// Doubles each single quote so the value stays inside a quoted SQL literal (a'b becomes
		/// a''b); null stays null, which string concatenation inserts as nothing.
		/// </summary>
		private static string Escape(object value)
		{
			return value == null ? null : value.ToString().Replace("'", "''");
		}

		public async Task<Response<ProductProgramSetting>> Get(
			string name)
		{
			// Both sides are trimmed, so a stored name with padding still matches the same name
			// passed without it.
			var query = "SELECT " + this.fields + " FROM " + this.table_name + " WHERE TRIM(programa) = TRIM('" + Escape(name) + "');";

			return await BaseModel.Get<ProductProgramSetting>(
				AppRepository.GetSettings(), 
				query,
				true);
		}

		public async Task<Response<ProductProgramSetting>> GetAll()
		{
			var query = "SELECT " + this.fields + " FROM " + this.table_name + " ORDER BY id_configuracion ASC;";

			return await BaseModel.GetList<ProductProgramSetting>(
				AppRepository.GetSettings(), 
				query,
				true);
		}
	}
}
