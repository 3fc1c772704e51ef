/*
 * Per-company flags for order handling, with no logic.
 */
namespace Entities.POS
{
    public class OrdersSettings
    {
        public string CompanyCode { get; set; }
        public bool StateManagement { get; set; }
        public bool ReserveQuantity { get; set; }
    }
}
