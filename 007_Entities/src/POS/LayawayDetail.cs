/*
 * Describes one item line of a layaway: product reference and name, quantities, prices, costs, tax
 * and discount settings, and kit, bonification and serial data. Many property names match the
 * InvoiceDetail members that InvoiceReturnDetail copies from. The only logic is the Amount
 * property.
 */
using System;

namespace Entities.POS
{
    public class LayawayDetail
    {
        public int DetailId { get; set; }
        public string CompanyCode { get; set; }
        public string TransactionCode { get; set; }
        public string LayawayCode { get; set; }
        public string Reference { get; set; }
        public string BillCode { get; set; }
        public decimal UsCost { get; set; }
        public decimal Rate { get; set; }
        public decimal ItemPrice { get; set; }
        public decimal ListPrice { get; set; }
        public decimal ItemReceived { get; set; }
        public decimal ItemPackingSlip { get; set; }
        public decimal ItemQuantityRma { get; set; }
        public decimal Quantity { get; set; }
        public string Name { get; set; }
        public decimal ProductPrice { get; set; }
        public decimal ItemGuarantee { get; set; }
        public decimal ItemCost { get; set; }
        public decimal ItemInterest { get; set; }
        public DateTime Date { get; set; }
        public string ItemMDGuarantee { get; set; }
        public string WarehouseCode { get; set; }
        public string ItemNet { get; set; }
        public string ItemHandlesTaxes { get; set; }
        public string ItemUnit { get; set; }
        public decimal ItemDiscount { get; set; }
        public decimal ItemDeal { get; set; }
        public decimal ItemReduce { get; set; }
        public decimal ItemUsCostNet { get; set; }
        public int EarnedPoints { get; set; }
        public int DealId { get; set; }
        public string InventoryProductReference { get; set; }
        public string CostCenterCode { get; set; }
        public decimal ProductPackage { get; set; }
        public decimal ConfiguredDiscount { get; set; }
        public decimal ConfiguredDiscountPercent { get; set; }
        public decimal ItemTaxPercent { get; set; }
        public decimal TaxAmount { get; set; }
        public int UnitId { get; set; }
        public int UnitEcfEquivalentCode { get; set; }
        public int Sequence { get; set; }
        public bool ProductWithDiscount { get; set; }
        public string ItemKit { get; set; }
        public string KitName { get; set; }
        public int ComboQuantity { get; set; }
        public int TaxClassification { get; set; }
        public int BonificationCode { get; set; }
        public string TaxIdentifier { get; set; }
        public int BonificationItemDetailId { get; set; }
        public decimal AverageCost { get; set; }
        public decimal LastCost { get; set; }
        public decimal Price { get; set; }
        public string ProductSerial { get; set; }
        public bool ControlSerials { get; set; }
        public bool EbtEligible { get; set; }
        public bool WicEligible { get; set; }
        /// <summary>
        /// Computed on each read as Quantity × ListPrice; for example, 3 × 25 = 75. Discount, tax
        /// and ItemPrice play no part in it. It has no setter, so it cannot be assigned.
        /// </summary>
        public decimal Amount => Quantity * ListPrice;
    }
}
