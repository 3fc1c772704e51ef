/*
 * Reads cash-box expenses from cxc_egresos for one cash-box balancing sequence, either as full
 * rows or as a single total. The list includes every status, while the total leaves out rows whose
 * mov_status is '*'. The sequence is a double interpolated straight into the SQL.
 */
using DataLayer;
using Entities;
using Entities.POS;
using static BusinessLayer.Repositories.POS.AppRepository;
using System.Threading.Tasks;

namespace BusinessLayer.Models.POS
{
    public class ExpenseModel
    {
        private readonly string table_name = "cxc_egresos";

        private readonly string fields = "cia_codigo as CompanyCode, " +
                                               "egre_codigo as ExpenseCode, " +
                                               "egre_fecha as Date, " +
                                               "egre_beneficiario as Beneficiary, " +
                                               "egre_monto as Amount, " +
                                               "caje_codigo as CashierCode, " +
                                               "egre_tipo as ExpenseType, " +
                                               "egre_nota1 as NoteOne, " +
                                               "egre_nota2 as NoteTwo, " +
                                               "mov_status as Status, " +
                                               "mov_usuario as User, " +
                                               "caja as CashboxCode, " +
                                               "mov_anticipo as Advance, " +
                                               "egre_secuenciacuadre as CashboxBalancingSequence, " +
                                               "mov_datetime as DateAndTime, numcen as CostCenterCode, " +
                                               "tipo_codigo as TypeCode, " +
                                               "mov_secuencia as Sequence";

        /// <summary>
        /// Returns all expenses of the balancing sequence whatever their status.
        /// </summary>
        public async Task<Response<Expense>> Get(double cashboxBalancingSequence)
        {
            string sql = "SELECT " + fields + " FROM " + table_name + $" WHERE egre_secuenciacuadre = {cashboxBalancingSequence}";

            return await BaseModel.GetList<Expense>(GetSettings(), sql);
        }

        /// <summary>
        /// Excludes '*' rows and groups by the sequence, so it yields one row, or none when no
        /// qualifying expense exists.
        /// </summary>
        public async Task<Response<ExpenseAmount>> GetExpensesAmount(double cashboxBalancingSequence)
        {
            string sql = "SELECT egre_secuenciacuadre as CashboxBalancingSequence, SUM(egre_monto) as ExpensesAmount FROM cxc_egresos" +
                $" WHERE egre_secuenciacuadre = {cashboxBalancingSequence}" +
                " AND mov_status <> '*' GROUP BY egre_secuenciacuadre";

            return await BaseModel.Get<ExpenseAmount>(GetSettings(), sql);
        }
    }
}
