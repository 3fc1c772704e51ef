/*
 * Holds one line of a merchandise reservation: product, warehouse and unit, quantity, list and
 * gross prices with their originals, discount and tax values with the resulting amounts, and flags
 * for fractional sale and for whether a discount was applied. All figures are double, matching the
 * parent ReservedMerchandise.
 */
namespace Entities.POS
{
    public class ReservedMerchandiseDetail
    {
        public string CompanyCode { get; set; }
        public string Reference { get; set; }
        public string Name { get; set; }
        public double Quantity { get; set; }
        public double Reduce { get; set; }
        public double GrossPrice { get; set; }
        public string HandleTaxes { get; set; }
        public string WarehouseCode { get; set; }
        public string Net { get; set; }
        public string Unit { get; set; }
        public double DiscountPercent { get; set; }
        public double DiscountAmount { get; set; }
        public double ListPrice { get; set; }
        public double ProductDiscountPercent { get; set; }
        public int UnitId { get; set; }
        public double TaxPercent { get; set; }
        public double TaxAmount { get; set; }
        public double GrossAmount { get; set; }
        public double Amount { get; set; }
        public bool Fractionated { get; set; }
        public double OriginalListPrice { get; set; }
        public double OriginalGrossPrice { get; set; }
        public bool DiscountApplied { get; set; }
    }
}
