
/*
 * Default values used when creating customers for a company: location ids, area, receivable type,
 * seller, collector, credit limit, conditions and price type. Here the credit values are doubles
 * and NcfType is an int, unlike the matching members of Customer.
 */
namespace Entities.POS
{
    public class CustomerSetup
    {
        public string CompanyCode { get; set; }

        public int Sequence { get; set; }

        public int CountryId { get; set; }

        public int CityId { get; set; }

        public int StateId { get; set; }

        public int SectorId { get; set; }

        public string AreaCode { get; set; }

        public string ReceivableTypeCode { get; set; }

        public string SellerCode { get; set; }

        public string CollectorCode { get; set; }

        public double CreditLimit { get; set; }

        public double Conditions { get; set; }

        public string PriceType { get; set; }

        public int NcfType { get; set; }

        public string CustomerCode { get; set; }
    }
}
