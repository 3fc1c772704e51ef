/*
 * Stores a product family's code, name and id, together with its NotGeneratePoints flag.
 */
namespace Entities.POS
{
    public class ProductFamily
    {
        public string CompanyCode { get; set; }
        public string FamilyCode { get; set; }
        public string FamilyName { get; set; }
        public int FamilyId { get; set; }
        public bool NotGeneratePoints { get; set; }
    }
}
