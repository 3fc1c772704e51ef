/*
 * Reads supervisors and their permission flags from inv_supervisores and appends authorization
 * records to bitacora_supervisores. A supervisor is found by the key in spv_clave, optionally
 * limited to one company, and the same pair drives the expiry check. A caller can therefore find
 * the supervisor, test whether the key has expired, and after an authorized action write an audit
 * row naming the supervisor, cashbox, cashier and user involved. Permissions are read through
 * COALESCE, so unset flags come back false and unset numbers come back 0.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using DataLayer;
using Entities;
using Entities.POS;
using BusinessLayer.Repositories.POS;

namespace BusinessLayer.Models.POS
{
    public class SupervisorModel
    {
        readonly string table_name = "inv_supervisores";
        readonly string table_name_audit = "bitacora_supervisores";
        /// <summary>
        /// The aliases must match the Supervisor property names for the mapping. PasswordExpires is
        /// read as a number, not a flag, and IsPaswordExpired compares it with 1.
        /// </summary>
        readonly string fields = "cia_codigo as CompanyCode, spv_codigo as SupervisorCode, spv_nombre as Name, spv_clave as Password, COALESCE(spv_borraritem, false) as DeleteItem, " +
                                 "COALESCE(spv_modificarfactura, false) as EditInvoice, COALESCE(spv_anularfactura, false) as InvalidateInvoice, COALESCE(spv_descuento, false) as Discount, COALESCE(spv_cambiarprecio, false) as EditPrice, " +
                                 "COALESCE(spv_porcdescuento, 0) as DiscountPercent, COALESCE(spv_ventasinexistencia, false) as SaleWithoutStock, COALESCE(spv_borrarfactespera, false) as DeleteInvoiceOnHold, " +
                                 "COALESCE(spv_preciominimo, false) as PriceBelowMinimum, COALESCE(spv_preciocosto, false) as PriceBelowCost, COALESCE(spv_f1ptoventa, false) as F1InPos, COALESCE(spv_cambiarcantidad, false) as EditQuantity, " +
                                 "COALESCE(spv_reimprimirfactura, false) as ReprintInvoice, COALESCE(spv_regimenespecial, false) as SpecialRegime, COALESCE(spv_autorizarsalida, false) as AuthorizeCashOut, " +
                                 "COALESCE(spv_cancelarfactura, false) as CancelInvoice, COALESCE(spv_diasexpiracion, 0) as PasswordExpirationDays, COALESCE(spv_expiraclave, 0) as PasswordExpires, " +
                                 "COALESCE(spv_anularvoucher, false) as InvalidateVoucher, COALESCE(spv_devolvervoucher, false) as ReturnVoucher";
        /// <summary>
        /// These are the columns returned by InsertAudit, including the generated id as AuditId and
        /// the timestamp the database set.
        /// </summary>
        readonly string fields_audit = "id as AuditId, cia_codigo as CompanyCode, spv_codigo as SupervisorCode, spv_nombre as SupervisorName, caja_cod as CashboxCode, " +
                                       "caja_nombre as CashboxName, cuad_secuencia as CashboxBalancingSequence, autorizacion as Authorization, usua_item as UserId, " +
                                       "usua_nombre as UserName, caje_codigo as CashierCode, caje_nombre as CashierName, fecha_hora as DateAndTime";

        public async Task<Response<Supervisor>> GetAll(string companyCode)
        {
            // Returns every supervisor of the company, ordered by spv_codigo.
            string sql = $"SELECT {fields} FROM {table_name} WHERE cia_codigo = @companyCode ORDER BY spv_codigo;";
            return await BaseModel.GetList<Supervisor>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode });
        }

        /// <summary>
        /// Before login no company is chosen (the settings screen's password): then a supervisor
        /// of any company is accepted.
        /// </summary>
        public async Task<Response<Supervisor>> Get(string companyCode, string password)
        {
            // The cast gives the parameter a type that PostgreSQL can test with IS NULL when it is
            // sent as null. With a null companyCode the first condition is true for every row, so
            // only the key decides and supervisors of several companies can match.
            string sql = $"SELECT {fields} FROM {table_name} WHERE (CAST(@companyCode AS text) IS NULL OR cia_codigo = @companyCode) AND spv_clave = @password;";
            return await BaseModel.Get<Supervisor>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["password"] = password });
        }

        /// <summary>
        /// Always one row: Expired is true when the supervisor's password expires (PasswordExpires
        /// 1) and more than PasswordExpirationDays days have passed since it was set.
        /// </summary>
        public async Task<Response<SupervisorExpired>> IsPaswordExpired(string companyCode, string password)
        {
            // EXISTS yields true or false even when no supervisor matches. For example, a key set
            // 30 days ago with PasswordExpirationDays 20 gives a date 10 days in the past, which
            // is before CURRENT_DATE, so Expired is true. With 0 days, a key set yesterday already
            // counts as expired. A null spv_fechaclave makes the comparison null, so that row
            // never counts.
            string sql = $"SELECT EXISTS (SELECT 1 FROM {table_name} WHERE (CAST(@companyCode AS text) IS NULL OR cia_codigo = @companyCode) AND spv_clave = @password " +
                         "AND COALESCE(spv_expiraclave, 0) = 1 AND spv_fechaclave + COALESCE(spv_diasexpiracion, 0) < CURRENT_DATE) as Expired;";
            return await BaseModel.Get<SupervisorExpired>(AppRepository.GetSettings(), sql, new Dictionary<string, object> { ["companyCode"] = companyCode, ["password"] = password });
        }

        public async Task<Response<SupervisorAudit>> InsertAudit(SupervisorAudit supervisorAudit)
        {
            // The database sets fecha_hora with NOW() rather than taking it as a parameter, and
            // RETURNING gives back the stored row with its generated id.
            string sql = $"INSERT INTO {table_name_audit} (cia_codigo, spv_codigo, spv_nombre, caja_cod, caja_nombre, cuad_secuencia, autorizacion, usua_item, usua_nombre, caje_codigo, caje_nombre, fecha_hora) " +
                         "VALUES (@companyCode, @supervisorCode, @supervisorName, @cashboxCode, @cashboxName, @cashboxBalancingSequence, @authorization, @userId, @userName, @cashierCode, @cashierName, NOW()) " +
                         $"RETURNING {fields_audit};";
            return await BaseModel.Insert<SupervisorAudit>(AppRepository.GetSettings(), sql, new Dictionary<string, object>
            {
                ["companyCode"] = supervisorAudit.CompanyCode,
                ["supervisorCode"] = supervisorAudit.SupervisorCode,
                ["supervisorName"] = supervisorAudit.SupervisorName,
                ["cashboxCode"] = supervisorAudit.CashboxCode,
                ["cashboxName"] = supervisorAudit.CashboxName,
                ["cashboxBalancingSequence"] = supervisorAudit.CashboxBalancingSequence,
                ["authorization"] = supervisorAudit.Authorization,
                ["userId"] = supervisorAudit.UserId,
                ["userName"] = supervisorAudit.UserName,
                ["cashierCode"] = supervisorAudit.CashierCode,
                ["cashierName"] = supervisorAudit.CashierName
            });
        }
    }
}
