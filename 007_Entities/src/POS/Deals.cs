using System;
using System.Collections.Generic;

namespace Entities.POS
{
    /// <summary>
    /// Deal definition: its dates, status, type and price, the primary product by reference and
    /// name with a second reference and name, the quantities involved, a limit with the quantity
    /// still available, and its unit. DealDays stays null unless filled in, so callers must check
    /// it before iterating.
    /// </summary>
    public class Deals
    {
        public int DealID { get; set; }

        public string CompanyCode { get; set; }

        public string DealName { get; set; }

        public System.DateTime EndDate { get; set; }

        public int DealType { get; set; }

        public string DealStatus { get; set; }

        public string Referecence { get; set; }

        public decimal ProductQuantity { get; set; }

        public DateTime StartDate { get; set; }

        public string ProductName { get; set; }

        public string Reference2 { get; set; }

        public string ProductName2 { get; set; }

        public decimal DealQuantity { get; set; }

        public decimal DealPrice { get; set; }

        public string DealTypeDescription { get; set; }

        public decimal QuantityLimit { get; set; }

        public decimal AvailableQuantity { get; set; }

        public int UnitID { get; set; }

        public string UnitDescription { get; set; }

        public List<DealDays> DealDays { get; set; }
    }
}
