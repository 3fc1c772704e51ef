/*
 * Holds one audit entry: the table and program involved, the action, the user, the document, the
 * customer and the cost center. Date and time are kept separately, with the time as a string in
 * Hour.
 */
using System;

namespace Entities.POS
{
    public class Audit
    {
        public string CompanyCode { get; set; }

        public string TableName { get; set; }
        public string ProgramName { get; set; }
        public string Action { get; set; }
        public DateTime Date { get; set; }
        public string Hour { get; set; }
        public int UserId { get; set; }
        public string UserLogin { get; set; }
        public string UserName { get; set; }
        public string DocumentCode { get; set; }
        public string CustomerName { get; set; }
        public string CostCenterCode { get; set; }
    }
}
