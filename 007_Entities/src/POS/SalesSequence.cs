/*
 * Holds the cash and credit sales sequence counters for a company's cost center.
 */
namespace Entities.POS
{
    public class SalesSequence
    {
        public string CompanyCode { get; set; }
        public string CostCenterCode { get; set; }
        public double CashSalesSequence { get; set; }
        public double CreditSalesSequence { get; set; }
    }
}
