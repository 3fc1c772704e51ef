using System.Collections.Generic;

namespace Entities.POS
{
    /// <summary>
    /// Cashier (inv_cajeros) with the permissions read by the sale screen.
    /// </summary>
    public class Cashier
    {
        public string CompanyCode { get; set; }
        public string CashierCode { get; set; }
        public string Name { get; set; }
        public decimal MaxDiscountPercent { get; set; }
        /// <summary>
        /// 1 asks a supervisor before a line is removed.
        /// </summary>
        public int RequestPasswordDeleteProductPos { get; set; }
        /// <summary>
        /// 1 asks a supervisor before a return.
        /// </summary>
        public int RequestPasswordInReturns { get; set; }
        public bool PutInvoiceOnHold { get; set; }
        public bool LoadInvoiceOnHold { get; set; }
        public bool DeleteInvoiceOnHold { get; set; }
        public bool UseF1Pos { get; set; }
        public bool EditQuantity { get; set; }
        public bool OpenCashDrawer { get; set; }
        public bool ReprintInvoice { get; set; }
        public bool CashOut { get; set; }
        public bool EditPrice { get; set; }
        public string Status { get; set; }
        public bool RequestPasswordCreditInvoice { get; set; }
        public List<CashierCashbox> CashierCashboxes { get; set; }

        /// <summary>
        /// Looks up a property by name. An unknown name makes GetProperty return null, and the call
        /// then throws NullReferenceException.
        /// </summary>
        public object GetValue(string propertyName)
        {
            return typeof(Cashier).GetProperty(propertyName).GetValue(this, null);
        }
    }
}
