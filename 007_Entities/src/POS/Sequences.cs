/*
 * Holds the on-hold invoice sequence for a company's cost center.
 */
namespace Entities.POS
{
    public class Sequences
    {
        public string CompanyCode { get; set; }
        public string CostCenterCode { get; set; }
        public double InvoiceOnHoldSequence { get; set; }
    }
}
