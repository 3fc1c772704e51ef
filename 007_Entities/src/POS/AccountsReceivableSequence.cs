/*
 * Holds one sequence row for a company, cost center and document code. The sequence values are
 * stored as doubles and there is no logic.
 */
using System;

namespace Entities.POS
{
    public class AccountsReceivableSequence
    {
        public string CompanyCode { get; set; }

        public string CostCenterCode { get; set; }
        public Double Sequence { get; set; }
        public Double SequenceLetter { get; set; }
        public Double NcfDescription { get; set; }

        public string DocumentCode { get; set; }
    }
}
