/*
 * Describes a seller with commission, discount, status, sale type, wholesale flag and login data.
 */
namespace Entities.POS
{
    public class Seller
    {
        public string CompanyCode { get; set; }
        public string SellerCode { get; set; }
        public string SellerName { get; set; }
        public double Commission { get; set; }
        public string UserName { get; set; }
        public double Status { get; set; }
        public bool Wholesale { get; set; }
        public double Discount { get; set; }
        public int SaleType { get; set; }
        public string SellerPassword { get; set; }

        /// <summary>
        /// Returns property names as string literals, so renaming SellerCode or SellerName means
        /// changing these strings too.
        /// </summary>
        public static string GetValueMember() { return "SellerCode"; }
        public static string GetDisplayMember() { return "SellerName"; }
    }
}
