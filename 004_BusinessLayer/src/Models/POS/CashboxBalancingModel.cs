/*
 * Reads and writes cashbox balancing sessions in inv_cuadres and their log in bitacora_cuadres
 * through BaseModel. Insert opens a session and UpdateDataInvoice writes its totals. Update closes
 * it by setting cuad_cierre to 'C'. GetByUser, Get and GetActive look sessions up by status, and
 * GetActive treats 'A' and 'P' as open. Inserts and updates use RETURNING with the shared fields
 * list, so each response carries the row as stored, mapped to CashboxBalancing.
 */
using DataLayer;
using Entities;
using Entities.POS;
using System;
using BusinessLayer.Repositories.POS;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    /// <summary>
    /// CUSTOMS
    /// </summary>
    public class CashboxBalancingModel
    {
        private readonly string table_name = "inv_cuadres";
        /// <summary>
        /// Column-to-property aliases shared by the SELECT and RETURNING clauses, so every method
        /// maps rows to CashboxBalancing the same way; a change here affects all of them at once.
        /// </summary>
        private readonly string fields = "cia_codigo as CompanyCode, caje_codigo as CashierCode, caja_cod as CashboxCode, " +
                                        "cuad_codigo as CashboxBalancingCode, caje_nombre as CashierName, cuad_fecha as Date, " +
                                        "cuad_cierre as Status, cuad_secuencia as Sequence, cuad_aperturamanual_caja as ManualCashboxOpening, " +
                                        "cuad_pc_apertura as PcOpening, cuad_fondos as Funds, cuad_apertura_usuario as PcUserOpening, " +
                                        "cuad_apertura_hora as OpeningDateTime, cuad_efectivoc as CashAmount, cuad_tarjetac as CardAmount, " +
                                        "cuad_bonosc as BonusAmount, cuad_devolucionc as ReturnsAmount, cuad_chequec as ChequeAmount, " +
                                        "cuad_creditoc as CreditAmount, cuad_ingresosc as IncomeAmount, cuad_egresosc as ExpensesAmount, " +
                                        "cuad_diferencia as DifferenceAmount, cuad_vtaconno as SalesNoAmount, cuad_vtaconsi as SalesYesAmount, " +
                                        "cuad_rmac as Rma, cuad_cuadrado as Balanced";

        /// <summary>
        /// Turns any value into text and doubles single quotes for use inside '...'.
        /// Convert.ToString returns empty text for a null object, so null interpolates as ''.
        /// </summary>
        private static string Sql(object value)
        {
            return Convert.ToString(value)?.Replace("'", "''");
        }

        /// <summary>
        /// Finds the session with the given status for the cashier linked to userId through
        /// sis_usuarios.usua_cajero. The inner join with inv_cajeros_cajas also requires that
        /// cashier to be assigned to the session's cashbox. The result goes through BaseModel.Get
        /// rather than GetList.
        /// </summary>
        public async Task<Response<CashboxBalancing>> GetByUser(string companyCatalogCode, int userId, string status, SingleCashboxMode singleCashboxMode)
        {
            string query = "SELECT c.cia_codigo as CompanyCode, c.caje_codigo as CashierCode, c.caja_cod as CashboxCode, c.cuad_codigo as CashboxBalancingCode, " +
                "c.caje_nombre as CashierName, c.cuad_fecha as Date, c.cuad_cierre as Status, c.cuad_secuencia as Sequence, c.cuad_aperturamanual_caja as ManualCashboxOpening, " +
                "c.cuad_pc_apertura as PcOpening, c.cuad_fondos as Funds, c.cuad_apertura_usuario as PcUserOpening, c.cuad_apertura_hora as OpeningDateTime, c.cuad_efectivoc as CashAmount, " +
                "c.cuad_tarjetac as CardAmount, c.cuad_bonosc as BonusAmount, c.cuad_devolucionc as ReturnsAmount, c.cuad_chequec as ChequeAmount, c.cuad_creditoc as CreditAmount, c.cuad_ingresosc as IncomeAmount, " +
                "cuad_egresosc as ExpensesAmount, c.cuad_diferencia as DifferenceAmount, c.cuad_vtaconno as SalesNoAmount, cuad_vtaconsi as SalesYesAmount, c.cuad_rmac as Rma, c.cuad_cuadrado as Balanced " +
                $"FROM {table_name} c " +
                "INNER JOIN sis_usuarios u ON (u.usua_cajero = c.caje_codigo) " +
                "INNER JOIN inv_cajeros_cajas o ON (o.caja_codigo = c.caja_cod AND o.caje_codigo = c.caje_codigo) " +
                $"WHERE c.cia_codigo = '{ Sql(companyCatalogCode) }' AND c.cuad_cierre = '{ Sql(status) }'" +
                $" AND u.usua_item = { userId }";
            // With single-cashbox mode active and a code set, only sessions on that cashbox
            // qualify. If Active is true but the code is empty, no cashbox filter is added.
            if (singleCashboxMode.Active && !string.IsNullOrEmpty(singleCashboxMode.CashboxCode))
            {
                 query += $" AND c.caja_cod = '{ Sql(singleCashboxMode.CashboxCode) }'";
            }
            query += ";";
            return await BaseModel.Get<CashboxBalancing>(AppRepository.GetSettings(), query);
        }

        public async Task<Response<CashboxBalancing>> Get(string companyCatalogCode, string cashierCode, string cashboxBalancingCode, string status)
        {
            string query = $"SELECT {fields} FROM {table_name}" +
                $" WHERE cia_codigo = '{ Sql(companyCatalogCode) }'" +
                $" AND caje_codigo = '{ Sql(cashierCode) }'" +
                $" AND cuad_codigo = '{ Sql(cashboxBalancingCode) }'" +
                $" AND cuad_cierre = '{ Sql(status) }'";
            return await BaseModel.Get<CashboxBalancing>(AppRepository.GetSettings(), query);
        }

        /// <summary>
        /// Statuses 'A' and 'P' count as still open. Sessions closed by Update, which sets 'C', are
        /// left out.
        /// </summary>
        public async Task<Response<CashboxBalancing>> GetActive(string companyCatalogCode, string cashierCode)
        {
            string query = $"SELECT {fields} FROM {table_name}" +
                $" WHERE cia_codigo = '{ Sql(companyCatalogCode) }'" +
                $" AND caje_codigo = '{ Sql(cashierCode) }'" +
                $" AND cuad_cierre in ('A','P')";
            return await BaseModel.Get<CashboxBalancing>(AppRepository.GetSettings(), query);
        }

        /// <summary>
        /// The filters are skipped only for exactly string.Empty. A null argument is not
        /// string.Empty; Sql turns it into '' and adds a condition such as caje_codigo = ''.
        /// </summary>
        public async Task<Response<CashboxBalancing>> GetAll(string companyCatalogCode, string cashierCode = "", string cashboxCode = "")
        {
            string query = $"SELECT {fields} FROM {table_name}" +
                    $" WHERE cia_codigo = '{ Sql(companyCatalogCode) }'";
            if (cashierCode != string.Empty)
            {
                query += $" AND caje_codigo = '{ Sql(cashierCode) }'";
            }
            if (cashboxCode != string.Empty)
            {
                // Wrapping the query as " {query} " only adds a leading space, so the result is
                // the same as appending the condition.
                query = $" { query } AND caja_cod = '{ Sql(cashboxCode) }'";
            }

            return await BaseModel.GetList<CashboxBalancing>(AppRepository.GetSettings(), query);
        }

        /// <summary>
        /// A call with just a company code binds to this overload rather than the one with optional
        /// parameters, because C# prefers the candidate that needs no default arguments.
        /// </summary>
        public async Task<Response<CashboxBalancing>> GetAll(string companyCatalogCode)
        {
            string query = $"SELECT {fields} FROM {table_name}" +
                    $" WHERE cia_codigo = '{ companyCatalogCode }'";


            return await BaseModel.GetList<CashboxBalancing>(AppRepository.GetSettings(), query);
        }

        /// <summary>
        /// Opens a session row. The company code is taken from AppRepository.company, not from the
        /// argument. An exception thrown while building the query or inside BaseModel.Insert is
        /// caught and returned as an error response.
        /// </summary>
        public async Task<Response<CashboxBalancing>> Insert(CashboxBalancing cashboxBalancing)
        {
            Response<CashboxBalancing> response = new Response<CashboxBalancing>();
            try
            {
                string date = cashboxBalancing.Date.ToString("yyyy-MM-dd");
                string companyCode = AppRepository.company.CompanyCatalogCode;
                // Sequence and Funds are placed unquoted as numbers, and every other value is
                // quoted. cuad_fecha is written as yyyy-MM-dd. OpeningDateTime goes through
                // string.Format's default DateTime formatting in the current culture.
                string query = string.Format("INSERT INTO " + table_name + " (cia_codigo, caje_codigo, caja_cod, caje_nombre, cuad_fecha, cuad_cierre, " +
                                            "cuad_secuencia, cuad_fondos, cuad_codigo, cuad_pc_apertura, cuad_apertura_usuario, cuad_apertura_hora, numcen) VALUES(" +
                                            "'{0}', '{1}', '{2}', '{3}', '{4}', '{5}', {6}, {7}, '{8}', '{9}', '{10}', '{11}', '{12}') RETURNING " + fields + " ",
                                             AppRepository.company.CompanyCatalogCode, cashboxBalancing.CashierCode, cashboxBalancing.CashboxCode,
                                             Sql(cashboxBalancing.CashierName), cashboxBalancing.Date.ToString("yyyy-MM-dd"),
                                             cashboxBalancing.Status, cashboxBalancing.Sequence, cashboxBalancing.Funds, cashboxBalancing.CashboxBalancingCode,
                                             Sql(cashboxBalancing.PcOpening), Sql(cashboxBalancing.PcUserOpening), cashboxBalancing.OpeningDateTime, cashboxBalancing.CostCenterCode);
                response = await BaseModel.Insert<CashboxBalancing>(AppRepository.GetSettings(), query);
            }
            catch (Exception ex)
            {
                // Reports the failure in the response instead of throwing, so callers must check
                // Error.
                response.Error = true;
                response.ResponseError.Message = ex.Message;
                response.MessageType = MessageType.Error;
            }
            return response;
        }

        /// <summary>
        /// Closes a session: sets cuad_cierre to 'C' and records the closing time, PC and user.
        /// These values are read from OpeningDateTime, PcOpening and PcUserOpening, so the caller
        /// must put the closing data in those properties first. The row is found by company,
        /// cashbox, cashier and sequence.
        /// </summary>
        public async Task<Response<CashboxBalancing>> Update(CashboxBalancing cashboxBalancing)
        {
            string query = string.Format("UPDATE " + table_name + " SET cuad_cierre = 'C', cuad_cierre_hora = '{0}', " +
                                         "cuad_cierre_pc = '{1}', cuad_cierre_usuario = '{2}' WHERE cia_codigo = '{3}' AND caja_cod = '{4}' " +
                                         "AND caje_codigo = '{5}' AND cuad_secuencia = {6} RETURNING " + fields + " ", cashboxBalancing.OpeningDateTime,
                                         Sql(cashboxBalancing.PcOpening), Sql(cashboxBalancing.PcUserOpening), AppRepository.company.CompanyCatalogCode,
                                         cashboxBalancing.CashboxCode, cashboxBalancing.CashierCode, cashboxBalancing.Sequence);
            return await BaseModel.Update<CashboxBalancing>(AppRepository.GetSettings(), query);
        }

        public async Task<Response<CashboxBalancing>> UpdateDataInvoice(CashboxBalancing cashboxBalancing)
        {
            // Writes the session totals, finding the row by company and sequence only.
            // DifferenceAmount is stored negated: a value of 25.50 writes -25.50 to
            // cuad_diferencia. Balanced is a C# value formatted into the SQL as is.
            string query = string.Format("UPDATE " + table_name + " SET cuad_efectivoc = {0}, cuad_tarjetac = {1}, " +
                                         "cuad_bonosc = {2}, cuad_devolucionc = {3}, cuad_chequec = {4}, cuad_creditoc = {5}," +
                                         "cuad_ingresosc = {6}, cuad_egresosc = {7}," +
                                         "cuad_diferencia = {8}, cuad_vtaconno = {9}, cuad_vtaconsi = {10}, " +
                                         "cuad_rmac = {11}, cuad_cuadrado = {12} WHERE cia_codigo = '{13}' AND cuad_secuencia = {14} RETURNING " + fields + " ",
                cashboxBalancing.CashAmount, cashboxBalancing.CardAmount, cashboxBalancing.BonusAmount,
                cashboxBalancing.ReturnsAmount, cashboxBalancing.ChequeAmount, cashboxBalancing.CreditAmount,
                cashboxBalancing.IncomeAmount, cashboxBalancing.ExpensesAmount,
                (0 - cashboxBalancing.DifferenceAmount), cashboxBalancing.SalesNoAmount, cashboxBalancing.SalesYesAmount, cashboxBalancing.Rma,
                cashboxBalancing.Balanced, AppRepository.company.CompanyCatalogCode, cashboxBalancing.Sequence);
            return await BaseModel.Update<CashboxBalancing>(AppRepository.GetSettings(), query);
        }

        public async Task<Response<CashboxBalancingBinacle>> InsertBinacle(CashboxBalancingBinacle cashboxBalancingBinacle)
        {
            // Appends a log entry for a session. All four values are quoted as text, including
            // Sequence, and the inserted row comes back through RETURNING.
            string query = string.Format("INSERT INTO bitacora_cuadres (cuad_secuencia, usua_login, terminal, accion) VALUES('{0}', '{1}', '{2}', '{3}') " +
                                         "RETURNING cuad_secuencia as Sequence, usua_login as User, terminal as Terminal, accion as Action ", cashboxBalancingBinacle.Sequence,
                                         cashboxBalancingBinacle.User, cashboxBalancingBinacle.Terminal, cashboxBalancingBinacle.Action);
            return await BaseModel.Insert<CashboxBalancingBinacle>(AppRepository.GetSettings(), query);
        }
    }
}
