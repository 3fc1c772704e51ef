namespace Entities.POS
{
    /// <summary>
    /// Register a cashier may work on (inv_cajeros_cajas).
    /// </summary>
    public class CashierCashbox
    {
        public string CompanyCode { get; set; }
        public string CashierCode { get; set; }
        public string CashboxCode { get; set; }
        public bool Default { get; set; }
    }
}
