/*
 * Collects the criteria for a product search: catalog, condition, search text, price settings,
 * barcode and restaurant modes, user and classification.
 */
namespace Entities.POS
{
    public class ProductSearchFilter
    {
        /// <summary>
        /// Starts every string criterion as empty rather than null, both modes off, UserId at 0 and
        /// no classification, so an untouched filter's strings can be read without null checks.
        /// </summary>
        public ProductSearchFilter()
        {
            CompanyCatalogCode = string.Empty;
            Condition = string.Empty;
            ProductSearchField = string.Empty;
            Posprice = string.Empty;
            UnitPrice = string.Empty;
            ByBarCode = false;
            ForRestaurant = false;
            UserId = 0;
            Classification = null;
        }

        public string CompanyCatalogCode { get; set; }
        public string Condition { get; set; }
        public string ProductSearchField { get; set; }
        public string Posprice { get; set; }
        public string UnitPrice { get; set; }
        public bool ByBarCode { get; set; }
        public bool ForRestaurant { get; set; }
        public int UserId { get; set; }
        public Classification Classification { get; set; }
    }
}
