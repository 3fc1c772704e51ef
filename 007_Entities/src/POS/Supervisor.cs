/*
 * Describes a supervisor's credentials and each action they may authorize as a separate flag:
 * deleting items, editing invoices, prices and quantities, discounts with a DiscountPercent,
 * selling without stock or below minimum or cost, reprinting, cancelling or invalidating invoices
 * and vouchers, cash-outs and special regime. It also holds password expiry settings.
 */
namespace Entities.POS
{
    public class Supervisor
    {
        public string CompanyCode { get; set; }
        public string SupervisorCode { get; set; }
        public string Name { get; set; }
        public string Password { get; set; }
        public bool DeleteItem { get; set; }
        public bool EditInvoice { get; set; }
        public bool InvalidateInvoice { get; set; }
        public bool Discount { get; set; }
        public bool EditPrice { get; set; }
        public decimal DiscountPercent { get; set; }
        public bool SaleWithoutStock { get; set; }
        public bool DeleteInvoiceOnHold { get; set; }
        public bool PriceBelowMinimum { get; set; }
        public bool PriceBelowCost { get; set; }
        public bool F1InPos { get; set; }
        public bool EditQuantity { get; set; }
        public bool ReprintInvoice { get; set; }
        public bool SpecialRegime { get; set; }
        public bool AuthorizeCashOut { get; set; }
        public bool CancelInvoice { get; set; }
        public int PasswordExpirationDays { get; set; }
        public int PasswordExpires { get; set; }
        public bool InvalidateVoucher { get; set; }
        public bool ReturnVoucher { get; set; }
    }
}
