/*
 * Carries one product search hit: the reference, unit, quantity and matched search field, with a
 * status code.
 */
namespace Entities.POS
{
    public class ProductSearch
    {
        public string Reference { get; set; }
        public string UnitName { get; set; }
        public bool IsUnitBarcode { get; set; }
        public int Quantity { get; set; }
        public string SearchField { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// True only when Status is exactly "S". Null, lowercase or padded values count as
        /// inactive.
        /// </summary>
        public bool IsActive => Status == "S";
    }
}
