/*
 * Describes one line of an invoice being returned and computes its money totals. The InvoiceDetail
 * constructor copies the sold line's fields, sets the return-specific ones to zero, and then calls
 * Recalculate. Recalculate rebuilds the gross, discount, tax and net amounts from unit price,
 * quantity and percents, and can first convert prices between currencies. Tax, HandleTaxes and
 * TaxIdentifier are linked: Tax decides whether HandleTaxes reports "E", and that in turn decides
 * what TaxIdentifier returns. GetGrossPrice is a separate helper that adds or removes TaxPercent
 * on a price without touching any field.
 */
using System;

namespace Entities.POS
{
    /// <summary>
    /// Most properties are plain values. The exceptions are HandleTaxes, UnitName and
    /// TaxIdentifier, whose getters derive their result from other fields each time they are read.
    /// </summary>
    public class InvoiceReturnDetail
    {
        public string CompanyCode { get; set; }
        public string InvoiceCode { get; set; }
        public string InvoiceOnHoldCode { get; set; }
        public string Reference { get; set; }
        public string Name { get; set; }
        public decimal Quantity { get; set; }
        public decimal ItemReceived { get; set; }
        public decimal Reduce { get; set; }
        public decimal Deal { get; set; }
        public decimal GrossPrice { get; set; }
        public DateTime Date { get; set; }
        public string Tax { get; set; }
        private string handleTaxes;

        public string HandleTaxes
        {
            // A non-null Tax takes precedence; the value given to the setter is read only while
            // Tax is null, and then a null backing field yields an empty value.
            get
            {
                // Example: with Tax null and a stored value of "N" this returns "E"; a stored "S"
                // or null returns "".
                if (Tax == null)
                    return handleTaxes != null && handleTaxes.Equals("N") ? "E" : "";

                // Both "N" and "=" map to "E", and any other value, including an empty string,
                // gives "". The comparison is case-sensitive, so "n" gives "".
                return Tax.Equals("N") || Tax.Equals("=") ? "E" : "";
            }
            set => handleTaxes = value;
        }

        public string WarehouseCode { get; set; }
        public string Net { get; set; }
        public string Unit { get; set; }
        public decimal DiscountPercent { get; set; }
        public decimal DiscountAmount { get; set; }
        public decimal ListPrice { get; set; }
        public decimal CashboxBalancingSequence { get; set; }
        public decimal DetailId { get; set; }
        public decimal RecordNumber { get; set; }
        public decimal ProductDiscountPercent { get; set; }
        public int DealId { get; set; }
        public int UnitId { get; set; }
        public int UnitEcfEquivalentCode { get; set; }
        public int ComboQuantity { get; set; }
        public string Kit { get; set; }
        public string KitName { get; set; }
        public decimal TaxPercent { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal GrossAmount { get; set; }
        public decimal Amount { get; set; }
        public bool Fractionated { get; set; }
        public int Weighty { get; set; }
        public decimal OriginalListPrice { get; set; }
        public decimal OriginalGrossPrice { get; set; }
        public bool AllowModify { get; set; }
        public int AllowPrint { get; set; }
        public bool DiscountApplied { get; set; }
        public int EarnedPoints { get; set; }
        public string Classification { get; set; }
        public string Subclassification { get; set; }
        public bool NotGeneratePoints { get; set; }
        public bool Exonerated { get; set; }
        public bool Authorized { get; set; }
        public int BonificationId { get; set; }
        public int OfferType { get; set; }
        public int BonificationCode { get; set; }
        public decimal HeaderQuantity { get; set; }
        public string ItemOfferType { get; set; }
        public string BonificationProductReference { get; set; }
        public int Format { get; set; }
        public decimal PriceInBonification { get; set; }
        public string BrandName { get; set; }
        public string Use { get; set; }
        public string ProductCode { get; set; }
        public string ClassificationCode { get; set; }
        public int BonificationItemDetailId { get; set; }
        public int InvoiceDetailId { get; set; }
        public decimal AverageCost { get; set; }
        public decimal LastCost { get; set; }
        public decimal Price { get; set; }
        public decimal ItemCost { get; set; }
        private string unitName;

        public string UnitName
        {
            // A null or empty stored name falls back to Unit. For example, unitName "" with Unit
            // "BOX" returns "BOX".
            get => unitName != null && unitName.Length > 0 ? unitName : Unit;
            set => unitName = value;
        }

        public int TaxClassification { get; set; }
        private string taxIdentifier;

        public string TaxIdentifier
        {
            // When HandleTaxes is "E", the stored identifier is ignored and "E" itself is
            // returned; otherwise the stored value comes back, possibly null. The result is
            // decided at read time from Tax, so it changes if Tax is set later.
            get => HandleTaxes.Equals("E") ? HandleTaxes : taxIdentifier;
            set => taxIdentifier = value;
        }

        public decimal Invoiced { get; set; }
        public int ReturnDetailId { get; set; }
        public string ReturnWarehouseCode { get; set; }
        public decimal LateFee { get; set; }
        public decimal LateFeePercent { get; set; }
        public decimal ReturnCoveragePercent { get; set; }
        public bool EbtEligible { get; set; }
        public bool WicEligible { get; set; }

        public InvoiceReturnDetail()
        {
        }

        /// <summary>
        /// Builds a return line from a sold invoice line. Return-specific fields start at zero or
        /// at the sale's warehouse, and BonificationId takes the sale's DealId. The DiscountAmount,
        /// TaxAmount and DiscountApplied copied here are overwritten by the Recalculate call at the
        /// end, which recomputes them from GrossPrice, Quantity and the percents.
        /// </summary>
        public InvoiceReturnDetail(InvoiceDetail invoiceDetail)
        {
            ReturnDetailId = 0;
            ReturnWarehouseCode = invoiceDetail.WarehouseCode;
            LateFee = 0M;
            LateFeePercent = 0M;
            ReturnCoveragePercent = 0M;
            CompanyCode = invoiceDetail.CompanyCode;
            InvoiceCode = invoiceDetail.InvoiceCode;
            Reference = invoiceDetail.Reference;
            ListPrice = invoiceDetail.ItemSalePrice;
            OriginalListPrice = invoiceDetail.ProductPrice;
            Quantity = invoiceDetail.Quantity;
            Name = invoiceDetail.ItemName;
            Date = invoiceDetail.Date;
            WarehouseCode = invoiceDetail.WarehouseCode;
            Net = invoiceDetail.ItemNet;
            // Tax receives this same value further down, and a non-null Tax wins in the getter, so
            // HandleTaxes ends up depending on Tax alone.
            HandleTaxes = invoiceDetail.ItemHandlesTaxes;
            Unit = invoiceDetail.ItemUnit;
            UnitId = invoiceDetail.UnitId;
            UnitEcfEquivalentCode = invoiceDetail.UnitEcfEquivalentCode;
            DiscountAmount = invoiceDetail.ItemDiscount;
            Deal = invoiceDetail.ItemDeal;
            Reduce = invoiceDetail.ItemReduce;
            EarnedPoints = invoiceDetail.EarnedPoints;
            DealId = invoiceDetail.DealId;
            DiscountPercent = invoiceDetail.ConfiguredDiscountPercent;
            TaxPercent = invoiceDetail.ItemTaxPercent;
            DiscountApplied = invoiceDetail.ProductWithDiscount;
            Kit = invoiceDetail.ItemKit;
            KitName = invoiceDetail.KitName;
            ComboQuantity = invoiceDetail.ComboQuantity;
            GrossPrice = invoiceDetail.ItemPrice;
            TaxAmount = invoiceDetail.ItemTaxAmount;
            // The stored identifier is kept as given. What TaxIdentifier returns is decided on
            // each read, after Tax has been assigned below.
            TaxIdentifier = invoiceDetail.TaxIdentifier;
            TaxClassification = invoiceDetail.TaxClassification;
            Tax = invoiceDetail.ItemHandlesTaxes;
            BonificationCode = invoiceDetail.BonificationCode;
            BonificationId = invoiceDetail.DealId;
            BonificationItemDetailId = invoiceDetail.BonificationItemDetailId;
            InvoiceDetailId = invoiceDetail.InvoiceDetailId;
            AverageCost = invoiceDetail.AverageCost;
            LastCost = invoiceDetail.LastCost;
            Price = invoiceDetail.Price;
            ItemCost = invoiceDetail.ItemCost;
            BonificationProductReference = "";
            ItemReceived = invoiceDetail.ItemReceived;
            EbtEligible = invoiceDetail.EbtEligible;
            WicEligible = invoiceDetail.WicEligible;
            // Called without currencies, so prices stay in the sale's currency and only the totals
            // are rebuilt.
            Recalculate();
        }

        /// <summary>
        /// Recomputes the totals in place. Conversion needs both currencies; passing only one skips
        /// it. Each call with currencies converts GrossPrice and ListPrice again, so two calls with
        /// the same pair apply the rate twice.
        /// </summary>
        public void Recalculate(Currency originCurrency = null, Currency destinationCurrency = null)
        {
            if (originCurrency != null && destinationCurrency != null)
            {
                // Prices are multiplied by the origin rate and divided by the destination rate.
                // For example, GrossPrice 100 with rates 1 and 50 becomes 2. OriginalListPrice and
                // OriginalGrossPrice are not converted.
                GrossPrice = GrossPrice * originCurrency.Rate / destinationCurrency.Rate;
                ListPrice = ListPrice * originCurrency.Rate / destinationCurrency.Rate;
            }

            // Worked example: GrossPrice 100, Quantity 2, DiscountPercent 10, TaxPercent 18, with
            // Net and Tax not "N". This gives GrossAmount 200, a per-unit discount of 10,
            // DiscountAmount 20, per-unit tax of 90 × 0.18 = 16.2, TaxAmount 32.4 and Amount
            // 212.4.
            GrossAmount = GrossPrice * Quantity;
            // discount is per unit; it is multiplied by Quantity only when forming DiscountAmount.
            var discount = !string.IsNullOrEmpty(Net) && Net.Equals("N") ? 0 : GrossPrice * (DiscountPercent / 100);
            // A Net value of "N" blocks the discount, so the taxable base below is not lowered.
            DiscountAmount = !string.IsNullOrEmpty(Net) && Net.Equals("N") ? 0 : discount * Quantity;
            // DiscountApplied follows the recomputed amount, so a zero percent or a Net of "N"
            // clears it.
            DiscountApplied = DiscountAmount > 0;
            // Tax is charged on the discounted unit price. Only a Tax of "N" removes it here; "=",
            // which HandleTaxes also reports as "E", still gets TaxPercent applied.
            var taxAmountByUnit = Tax != null && Tax.Equals("N") ? 0 : (GrossPrice - discount) * (TaxPercent / 100);
            TaxAmount = Tax != null && Tax.Equals("N") ? 0 : taxAmountByUnit * Quantity;

            // This zeroes tax after it is computed, whatever Tax and TaxPercent hold.
            if (Exonerated)
                TaxAmount = 0;

            // Net amount is gross minus discount plus tax; with Exonerated set it is just gross
            // minus discount.
            Amount = GrossAmount - DiscountAmount + TaxAmount;
        }

        /// <summary>
        /// Returns a converted price without changing any field. With taxIsIncluded equal to 1 the
        /// tax is removed: 118 at TaxPercent 18 gives 118 / 1.18 = 100. Any other value adds the
        /// tax: 100 gives 118. A Tax of "N" returns salePrice unchanged.
        /// </summary>
        public decimal GetGrossPrice(decimal salePrice, int taxIsIncluded)
        {
            decimal grossPrice;

            if (Tax != null && Tax.Equals("N"))
                grossPrice = salePrice;
            else if (taxIsIncluded == 1)
                grossPrice = salePrice / (TaxPercent / 100 + 1);
            else
                grossPrice = salePrice * (TaxPercent / 100 + 1);

            return grossPrice;
        }
    }
}
