/*
 * Plain data holder with no logic. The Kit-prefixed properties describe the kit itself, and the
 * Product-prefixed ones describe one of its components with its quantity, prices, cost, net, tax
 * and unit.
 */
using System;

namespace Entities.POS
{
    /// <summary>
    /// Product combo (kit) header, and with the item query one row per component.
    /// </summary>
    public class Combos
    {
        public string KitCode { get; set; }
        public string KitName { get; set; }
        public DateTime KitDate { get; set; }
        public decimal KitPrice { get; set; }
        public decimal KitCost { get; set; }
        public bool AllowModify { get; set; }
        public bool AllowPrint { get; set; }
        public string Reference { get; set; }
        public string ProductName { get; set; }
        public string ProductUnit { get; set; }
        public decimal ProductQuantity { get; set; }
        public decimal ProductGrossPrice { get; set; }
        public decimal ProductCost { get; set; }
        public decimal ProductPrice { get; set; }
        public decimal ProductNet { get; set; }
        public string ProductCode { get; set; }
        public string ProductClassificationCode { get; set; }
        public decimal ProductTax { get; set; }
        public int WriteQuantity { get; set; }
        /// <summary>
        /// Besides ProductPrice, only the third and fourth price levels have their own properties.
        /// </summary>
        public decimal ProductPriceThree { get; set; }
        public decimal ProductPriceFour { get; set; }
        public int UnitID { get; set; }
    }
}
