using System;

namespace Entities.POS
{
    /// <summary>
    /// Search criteria passed to queries: company and catalog codes, transaction, cost center,
    /// document and customer codes, a date range, an amount range, status and a search mode. Both
    /// constructors give every text criterion an empty value, set both dates to the current time,
    /// zero the amounts and set SearchByCodeOrId to 0, so an unfilled criterion is an empty string
    /// rather than null.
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
            // Each call to Now reads the clock again, so FromDate and ToDate can differ by a few
            // ticks.
            FromDate = DateTime.Now;
            ToDate = DateTime.Now;
            FromAmount = 0.0;
            ToAmount = 0.0;
            Status = string.Empty;
            SearchByCodeOrId = 0;
        }

        /// <summary>
        /// Stores companyCode and costCenterCode exactly as given, so null arguments stay null
        /// while every other text criterion is empty.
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

        public string CompanyCode { get; set; }

        public string CompanyCatalogCode { get; set; }

        public string CompanyCustomerCatalogCode { get; set; }

        public string TransactionCode { get; set; }

        public string CostCenterCode { get; set; }

        public string DocumentCode { get; set; }

        public string CustomerCode { get; set; }

        public string CustomerName { get; set; }

        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public double FromAmount { get; set; }

        public double ToAmount { get; set; }

        public string Status { get; set; }

        public int SearchByCodeOrId { get; set; }

    }
}
