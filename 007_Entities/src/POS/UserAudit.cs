/*
 * Records one audited user action: company and cost center, user, program and module, workstation
 * user and terminal, document and transaction type, and the date, with the hour kept separately as
 * text.
 */
using System;

namespace Entities.POS
{
    public class UserAudit
    {
        public string CompanyCode { get; set; }
        public string CostCenterCode { get; set; }
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string ProgramName { get; set; }
        public string ModuleCode { get; set; }
        public string PcUser { get; set; }
        public string PcTerminal { get; set; }
        public string DocumentCode { get; set; }
        public int DocumentId { get; set; }
        public string TransactionType { get; set; }
        public bool AuditUser { get; set; }
        public DateTime Date { get; set; }
        public string Hour { get; set; }
        public int AuditId { get; set; }
    }
}
