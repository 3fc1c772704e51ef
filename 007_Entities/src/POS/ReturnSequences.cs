/*
 * Holds the return sequence and return code for a company's cost center.
 */
namespace Entities.POS
{
    public class ReturnSequences
    {
        public string CompanyCode { get; set; }
        public string CostCenterCode { get; set; }
        public double ReturnSequence { get; set; }
        public string ReturnCode { get; set; }
    }
}
