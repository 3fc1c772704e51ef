using System;
using System.Collections.Generic;
using T = System.String;

namespace Entities.POS
{
    /// <summary>
    /// Deal linking up to two products, each with a reference and a name, plus quantities, a price
    /// and a validity range.
    /// </summary>
    public class Deals
    {
        public int DealID { get; set; }

        public T CompanyCode { get; set; }

        public T DealName { get; set; }

        public System.DateTime EndDate { get; set; }

        public int DealType { get; set; }

        public T DealStatus { get; set; }

        public T Referecence { get; set; }

        public decimal ProductQuantity { get; set; }

        public DateTime StartDate { get; set; }

        public T ProductName { get; set; }

        public T Reference2 { get; set; }

        public T ProductName2 { get; set; }

        public decimal DealQuantity { get; set; }

        public decimal DealPrice { get; set; }

        public T DealTypeDescription { get; set; }

        public decimal QuantityLimit { get; set; }

        public decimal AvailableQuantity { get; set; }

        public int UnitID { get; set; }

        public T UnitDescription { get; set; }

        /// <summary>
        /// No constructor initializes this list, so it is null until assigned.
        /// </summary>
        public List<DealDays> DealDays { get; set; }
    }
}
