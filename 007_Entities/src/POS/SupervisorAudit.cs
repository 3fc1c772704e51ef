/*
 * Records one supervisor authorization: the supervisor, the cashbox and balancing sequence, the
 * user and cashier involved, the authorization text and when it happened.
 */
using System;

namespace Entities.POS
{
    public class SupervisorAudit
    {
        public int AuditId { get; set; }
        public string CompanyCode { get; set; }
        public string SupervisorCode { get; set; }
        public string CashboxCode { get; set; }
        public int CashboxBalancingSequence { get; set; }
        public string Authorization { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string SupervisorName { get; set; }
        public string CashboxName { get; set; }
        public string CashierCode { get; set; }
        public string CashierName { get; set; }
        public DateTime DateAndTime { get; set; }
    }
}
