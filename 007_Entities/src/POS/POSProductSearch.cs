/*
 * Holds one product row returned by a POS search, with price, stock and unit data and the quantity
 * chosen for it. Subtotal and IsGiftCard are computed on each read.
 */
using System;

namespace Entities.POS
{
    public class POSProductSearch
    {
        public int ProductId { get; set; }
        public string ProductCode { get; set; }
        public string Reference { get; set; }
        public string SecondReference { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public string Tax { get; set; }
        public string Net { get; set; }
        public decimal Price { get; set; }
        public int UnitId { get; set; }
        public decimal Existence { get; set; }
        public bool SecondaryUnit { get; set; }
        public string ImageName { get; set; }
        /// <summary>
        /// Trims and then compares case-sensitively with "GIFTCARD", so " GIFTCARD " matches and
        /// "GiftCard" does not. A null Reference makes this throw.
        /// </summary>
        public bool IsGiftCard => Reference.Trim().Equals("GIFTCARD");
        public decimal Quantity { get; set; }
        /// <summary>
        /// For example, Quantity 2 at Price 4.50 gives 9.00.
        /// </summary>
        public decimal Subtotal => Quantity * Price;
    }
}
