/*
 * Records one loyalty-points movement, linking a card, customer, invoice and cost center to the
 * points involved and the resulting points balance. It has no logic.
 */
using System;

namespace Entities.POS
{
    public class LoyaltyCardTransaction
    {
        public string CompanyCode { get; set; }
        public int LoyaltyCardId { get; set; }
        public string CustomerCode { get; set; }
        public string InvoiceCode { get; set; }
        public int GeneratedPoints { get; set; }
        public bool IsAdd { get; set; }
        public DateTime Date { get; set; }
        public int PointsBalance { get; set; }
        public string Status { get; set; }
        public string CostCenterCode { get; set; }
    }
}
