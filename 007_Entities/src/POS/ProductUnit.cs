/*
 * Describes one sale unit of a product: its barcode, four price levels, current price and a
 * Factor. Product.GetBaseUnit creates instances with Factor 1, and Product.SetBaseUnit copies
 * every field except CompanyCode, Reference and NotGeneratePoints back onto a product.
 */
namespace Entities.POS
{
    public class ProductUnit
    {
        public string CompanyCode { get; set; }
        public string Reference { get; set; }
        public int UnitId { get; set; }
        public string Unit { get; set; }
        public string Barcode { get; set; }
        public decimal PriceOne { get; set; }
        public decimal PriceTwo { get; set; }
        public decimal PriceThree { get; set; }
        public decimal PriceFour { get; set; }
        public decimal Price { get; set; }
        public decimal Factor { get; set; }
        public string AddSubtract { get; set; }
        public bool Fractionated { get; set; }
        public bool NotGeneratePoints { get; set; }
    }
}
