/*
 * Holds a company's integer sequence settings for sales, returns, orders, quotations, quotation
 * requests and layaways.
 */
namespace Entities.POS
{
    public class SequenceSettings
    {
        public string CompanyCode { get; set; }
        public int Sales { get; set; }
        public int SalesReturns { get; set; }
        public int Orders { get; set; }
        public int Quotations { get; set; }
        public int QuotationsRequest { get; set; }
        public int Layaways { get; set; }
    }
}
