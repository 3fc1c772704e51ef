using System;

namespace Entities.POS
{
    /// <summary>
    /// Customer record with contact, tax, credit, loyalty and employee data. The constructor gives
    /// every string property an empty value and every number zero, so FullAddress can call Trim on
    /// a fresh instance. EmployeeCode and LoyaltyCard are not set there and stay null.
    /// </summary>
    public class Customer
    {
        public Customer()
        {
            CompanyCode = string.Empty;
            CustomerCode = string.Empty;
            Phones = string.Empty;
            Name = string.Empty;
            Address = string.Empty;
            IdentificationCard = string.Empty;
            Rnc = string.Empty;
            NcfType = string.Empty;
            LoyaltyCardId = 0;
            DiscountPercent = 0;
            CreditConditions = 0;
            CityName = string.Empty;
            BusinessName = string.Empty;
            Status = string.Empty;
            AuthorizationType = 0;
            CreditLimit = 0;
            Balance = 0;
            // MinValue stands in for the authorization date until a real one is assigned.
            AuthorizationDate = System.DateTime.MinValue;
            ClosedCredit = string.Empty;
            DebtCollectorCode = string.Empty;
            ValidationMessage = string.Empty;
            PropietaryName = string.Empty;
            SellerCode = string.Empty;
            ZoneCode = string.Empty;
            FaxNumber = string.Empty;
            CustomerEmail = string.Empty;
            NewCustomer = false;
            UpdatePhone = false;
        }

        public string CompanyCode { get; set; }

        public string CustomerCode { get; set; }

        public string Phones { get; set; }

        public string Name { get; set; }

        public string Address { get; set; }

        public string IdentificationCard { get; set; }

        public string Rnc { get; set; }

        public string NcfType { get; set; }

        public int LoyaltyCardId { get; set; }

        public decimal DiscountPercent { get; set; }

        public int CreditConditions { get; set; }

        public string CityName { get; set; }

        public string BusinessName { get; set; }

        public string Status { get; set; }

        public int AuthorizationType { get; set; }

        public decimal CreditLimit { get; set; }

        public decimal Balance { get; set; }

        public DateTime AuthorizationDate { get; set; }

        public string ClosedCredit { get; set; }

        public string DebtCollectorCode { get; set; }

        public string ValidationMessage { get; set; }

        public string PropietaryName { get; set; }

        public string SellerCode { get; set; }

        public string ZoneCode { get; set; }

        public string FaxNumber { get; set; }

        public string CustomerEmail { get; set; }

        public bool NewCustomer { get; set; }

        public bool UpdatePhone { get; set; }

        /// <summary>
        /// Address "Main St" with CityName "Springfield" gives "Main St, Springfield"; a blank
        /// Address returns CityName alone, and a blank CityName returns Address alone. Neither part
        /// is trimmed in the result.
        /// </summary>
        public string FullAddress => Address.Trim().Length <= 0 ? CityName :
            CityName.Trim().Length <= 0 ? Address : Address + ", " + CityName;

        public string EmployeeCode { get; set; }

        /// <summary>
        /// Null, empty or whitespace-only EmployeeCode all count as not an employee.
        /// </summary>
        public bool IsEmployee => !string.IsNullOrEmpty(EmployeeCode?.Trim());

        public LoyaltyCard LoyaltyCard { get; set; }
    }
}
