/*
 * Describes one bonification or offer on a product: its quantity and unit, the StartDate to
 * ExpirationDate range, an offer type and classification, the usage limit against the quantity
 * already used, and whether it is shown in the point of sale.
 */
using System;

namespace Entities.POS
{
    public class ProductBonification
    {
        public string CompanyCode { get; set; }
        public int BonificationId { get; set; }
        public string ProductReference { get; set; }
        public decimal Quantity { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime ExpirationDate { get; set; }
        public int OfferType { get; set; }
        public decimal LimitQuantity { get; set; }
        public decimal UsedQuantity { get; set; }
        public int OfferClassification { get; set; }
        public int UnitId { get; set; }
        public bool ApplyForDiscount { get; set; }
        public string Description { get; set; }
        public bool ShowInPos { get; set; }
    }
}
