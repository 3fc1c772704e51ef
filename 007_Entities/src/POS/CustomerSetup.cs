using T = System.String;

namespace Entities.POS
{
    /// <summary>
    /// Per-company customer setup. CreditLimit and Conditions are double and NcfType is int,
    /// whereas Customer uses decimal, int and string; convert when copying between the two.
    /// </summary>
    public class CustomerSetup
    {
        public T CompanyCode { get; set; }

        public int Sequence { get; set; }

        public int CountryId { get; set; }

        public int CityId { get; set; }

        public int StateId { get; set; }

        public int SectorId { get; set; }

        public T AreaCode { get; set; }

        public T ReceivableTypeCode { get; set; }

        public T SellerCode { get; set; }

        public T CollectorCode { get; set; }

        public double CreditLimit { get; set; }

        public double Conditions { get; set; }

        public T PriceType { get; set; }

        public int NcfType { get; set; }

        public T CustomerCode { get; set; }
    }
}
