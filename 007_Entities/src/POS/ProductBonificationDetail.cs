/*
 * Holds one product line inside a bonification. It ties the bonification and offer type to the
 * item's reference, unit, brand, warehouse and classification, and to the quantity, price and
 * discount that apply within the offer. HeaderQuantity and Quantity are kept as separate values.
 * The class is plain data with no behavior.
 */
namespace Entities.POS
{
    public class ProductBonificationDetail
    {
        public int BonificationId { get; set; }
        public int OfferType { get; set; }
        public decimal HeaderQuantity { get; set; }
        public string Reference { get; set; }
        public decimal Quantity { get; set; }
        public decimal PriceInBonification { get; set; }
        public int UnitId { get; set; }
        public string UnitName { get; set; }
        public int BonificationCode { get; set; }
        public string BrandName { get; set; }
        public string Use { get; set; }
        public string WarehouseCode { get; set; }
        public string Name { get; set; }
        public string ProductCode { get; set; }
        public string ClassificationCode { get; set; }
        public int Format { get; set; }
        public decimal Reduce { get; set; }
        public bool Authorized { get; set; }
        public decimal DiscountInBonification { get; set; }
    }
}
