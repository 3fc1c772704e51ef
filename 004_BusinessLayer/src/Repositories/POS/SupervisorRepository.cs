/*
 * Looks up supervisors for the current company's catalog, checks whether a password has expired,
 * and records supervisor authorizations in an audit. InsertSupervisorAudit takes its context from
 * the shared company, cashbox, cashbox balancing, user and cashier, so all of these must be loaded
 * before it runs.
 */
using System.Threading.Tasks;
using Entities;
using Entities.POS;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class SupervisorRepository : AppRepository
    {
        public static Supervisor supervisor;
        public static async Task<Response<Supervisor>> GetAll()
        {
            return await new SupervisorModel().GetAll(company.CompanyCatalogCode);
        }

        public static async Task<Response<Supervisor>> Get(string password)
        {
            // The null-conditional company?. passes a null catalog code when no company is loaded
            // yet, instead of throwing here.
            return await new SupervisorModel().Get(company?.CompanyCatalogCode, password);
        }

        public static async Task<Response<SupervisorExpired>> IsPaswordExpired(string password)
        {
            return await new SupervisorModel().IsPaswordExpired(company?.CompanyCatalogCode, password);
        }

        public static async Task<Response<SupervisorAudit>> InsertSupervisorAudit(Supervisor supervisor, ActionType actionType)
        {
            // Authorization holds the text GetActionMessage gives for the action type. The
            // balancing sequence must fit in an int for Convert.ToInt32.
            SupervisorAudit supervisorAudit = new SupervisorAudit
            {
                CompanyCode = company.CompanyCode,
                SupervisorCode = supervisor.SupervisorCode,
                SupervisorName = supervisor.Name,
                CashboxCode = cashbox.CashboxCode,
                CashboxName = cashbox.Name,
                CashboxBalancingSequence = System.Convert.ToInt32(cashboxBalancing.Sequence),
                Authorization = GetActionMessage( actionType ),
                UserId = user.UserId,
                UserName = user.Name,
                CashierName = cashier.Name,
                CashierCode = cashier.CashierCode
            };
            return await new SupervisorModel().InsertAudit( supervisorAudit );
        }
    }
}
