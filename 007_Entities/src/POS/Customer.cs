using System;
using T = System.String;

namespace Entities.POS
{
    public class Customer
    {
        /// <summary>
        /// Every string starts empty so that the Trim calls in FullAddress do not throw on a new
        /// customer. EmployeeCode and LoyaltyCard are left null, and AuthorizationDate starts at
        /// DateTime.MinValue.
        /// </summary>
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

        public T CompanyCode { get; set; }

        public T CustomerCode { get; set; }

        public T Phones { get; set; }

        public T Name { get; set; }

        public T Address { get; set; }

        public T IdentificationCard { get; set; }

        public T Rnc { get; set; }

        public T NcfType { get; set; }

        public int LoyaltyCardId { get; set; }

        public decimal DiscountPercent { get; set; }

        public int CreditConditions { get; set; }

        public T CityName { get; set; }

        public T BusinessName { get; set; }

        public T Status { get; set; }

        public int AuthorizationType { get; set; }

        public decimal CreditLimit { get; set; }

        public decimal Balance { get; set; }

        public DateTime AuthorizationDate { get; set; }

        public T ClosedCredit { get; set; }

        public T DebtCollectorCode { get; set; }

        public T ValidationMessage { get; set; }

        public T PropietaryName { get; set; }

        public T SellerCode { get; set; }

        public T ZoneCode { get; set; }

        public T FaxNumber { get; set; }

        public T CustomerEmail { get; set; }

        public bool NewCustomer { get; set; }

        public bool UpdatePhone { get; set; }

        /// <summary>
        /// A blank Address gives the city alone, and a blank CityName gives the address alone.
        /// "Calle 5" with "Santiago" gives "Calle 5, Santiago". Values are returned untrimmed, and
        /// Address must not be null.
        /// </summary>
        public string FullAddress => Address.Trim().Length <= 0 ? CityName :
            CityName.Trim().Length <= 0 ? Address : Address + ", " + CityName;

        public string EmployeeCode { get; set; }

        /// <summary>
        /// True only when EmployeeCode holds non-whitespace text. A null EmployeeCode gives false.
        /// </summary>
        public bool IsEmployee => !string.IsNullOrEmpty(EmployeeCode?.Trim());

        public LoyaltyCard LoyaltyCard { get; set; }
    }
}
