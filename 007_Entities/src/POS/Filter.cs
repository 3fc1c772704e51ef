using System;
using T = System.String;

namespace Entities.POS
{
    /// <summary>
    /// Every string starts empty so that callers can append or compare without null checks.
    /// FromDate and ToDate both default to the current local time, time of day included. They are
    /// read separately, so ToDate can be slightly later. FromAmount, ToAmount and SearchByCodeOrId
    /// start at 0.
    /// </summary>
    public class Filter
    {
        public Filter()
        {
            CompanyCode = string.Empty;
            CompanyCatalogCode = string.Empty;
            CompanyCustomerCatalogCode = string.Empty;
            TransactionCode = string.Empty;
            CostCenterCode = string.Empty;
            DocumentCode = string.Empty;
            CustomerCode = string.Empty;
            CustomerName = string.Empty;
            FromDate = DateTime.Now;
            ToDate = DateTime.Now;
            FromAmount = 0.0;
            ToAmount = 0.0;
            Status = string.Empty;
            SearchByCodeOrId = 0;
        }

        /// <summary>
        /// This constructor matches the parameterless one except for company and cost center, so
        /// keep both in step when adding fields.
        /// </summary>
        public Filter(string companyCode, string costCenterCode)
        {
            CompanyCode = companyCode;
            CostCenterCode = costCenterCode;
            CompanyCatalogCode = string.Empty;
            CompanyCustomerCatalogCode = string.Empty;
            TransactionCode = string.Empty;
            DocumentCode = string.Empty;
            CustomerCode = string.Empty;
            CustomerName = string.Empty;
            FromDate = DateTime.Now;
            ToDate = DateTime.Now;
            FromAmount = 0.0;
            ToAmount = 0.0;
            Status = string.Empty;
            SearchByCodeOrId = 0;
        }

        public T CompanyCode { get; set; }

        public T CompanyCatalogCode { get; set; }

        public T CompanyCustomerCatalogCode { get; set; }

        public T TransactionCode { get; set; }

        public T CostCenterCode { get; set; }

        public T DocumentCode { get; set; }

        public T CustomerCode { get; set; }

        public T CustomerName { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public double FromAmount { get; set; }

        public double ToAmount { get; set; }

        public T Status { get; set; }

        public int SearchByCodeOrId { get; set; }

    }
}
