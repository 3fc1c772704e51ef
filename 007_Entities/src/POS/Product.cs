/*
 * Holds a catalog product's data for the point of sale and derives prices from it. GetBaseUnit
 * builds a ProductUnit from the product's unit, barcode, price and conversion fields, and
 * SetBaseUnit writes a ProductUnit's fields back onto the product. GetSalePrice and
 * GetMinimumPrice pick one of the price levels from a level code. GetGrossPrice turns a chosen
 * price into its pre-tax amount when prices include tax.
 */
using System.Collections.Generic;

namespace Entities.POS
{
    public class Product
    {
        /// <summary>
        /// Format values: BonificationTwo is sold only through an active offer or bonification.
        /// </summary>
        public enum ProductFormat
        {
            /// <summary>
            /// The only declared format. Format is stored as a plain int, so compare it against
            /// (int)ProductFormat.BonificationTwo, which is 3.
            /// </summary>
            BonificationTwo = 3
        }

        public string CompanyCode { get; set; }
        public int ProductId { get; set; }
        public string ProductCode { get; set; }
        public string Reference { get; set; }
        public string SecondReference { get; set; }
        public string Name { get; set; }
        public string Brand { get; set; }
        public string Use { get; set; }
        public string Unit { get; set; }
        public string Barcode { get; set; }
        public string ClassificationCode { get; set; }
        public string SubclassificationCode { get; set; }
        public string Tax { get; set; }
        public string Inventory { get; set; }
        public string Status { get; set; }
        public string SaleProduct { get; set; }
        public string Net { get; set; }
        public string NetDetail { get; set; }
        public decimal AverageCost { get; set; }
        public decimal LastCost { get; set; }
        public decimal PriceOne { get; set; }
        public decimal PriceTwo { get; set; }
        public decimal PriceThree { get; set; }
        public decimal PriceFour { get; set; }
        public decimal Price { get; set; }
        public int FamilyId { get; set; }
        public int BrandId { get; set; }
        public int UnitId { get; set; }
        public int WriteQuantity { get; set; }
        public int Weighty { get; set; }
        public string InventoryReference { get; set; }
        public string GroupId { get; set; }
        public string ManufacturerId { get; set; }
        public string ProductTypeId { get; set; }
        public int SellWithoutPrice { get; set; }
        public int PresentationUnitId { get; set; }
        public int SellBelowCost { get; set; }
        public int ProductTypeCode { get; set; }
        public int ClassificationId { get; set; }
        public int SubclassificationId { get; set; }
        public int ClassificationTax { get; set; }
        public string TaxIdentifier { get; set; }
        public decimal TicketsAmount { get; set; }
        public int TicketsQuantity { get; set; }
        public decimal Existence { get; set; }
        public decimal TaxPercent { get; set; }
        public decimal Factor { get; set; }
        public bool Fractionated { get; set; }
        public string AddSubtract { get; set; }
        public bool SearchedByReference { get; set; }
        public bool SearchedByBarcode { get; set; }
        public bool SearchedByUnitBarcode { get; set; }
        public decimal OriginalListPrice { get; set; }
        public decimal OriginalGrossPrice { get; set; }
        public decimal BenefitOne { get; set; }
        public decimal BenefitTwo { get; set; }
        public decimal BenefitThree { get; set; }
        public decimal BenefitFour { get; set; }
        public decimal CalculatedCost { get; set; }
        public decimal UnitCost { get; set; }
        public decimal MinimumPrice { get; set; }
        public bool Authorized { get; set; }
        public int Format { get; set; }
        public int BonificationCode { get; set; }
        public decimal Layaway { get; set; }
        /// <summary>
        /// True only when Reference, with surrounding whitespace removed, is exactly "GIFTCARD" in
        /// upper case. string.Equals here is ordinal and case-sensitive, and a null Reference
        /// throws.
        /// </summary>
        public bool IsGiftCard => Reference.Trim().Equals("GIFTCARD");
        public bool EbtEligible { get; set; }
        public bool WicEligible { get; set; }
        /// <summary>
        /// This class never creates the list, so it stays null until a caller assigns one.
        /// </summary>
        public List<ProductBonificationDetail> ProductBonificationDetails { get; set; }

        /// <summary>
        /// Builds a new ProductUnit from the product's current unit fields. Factor is always 1
        /// here, whatever the product's own Factor is. NotGeneratePoints is left at its default of
        /// false.
        /// </summary>
        public ProductUnit GetBaseUnit()
        {
            var productUnit = new ProductUnit
            {
                CompanyCode = CompanyCode,
                Reference = Reference,
                UnitId = UnitId,
                Unit = Unit,
                Barcode = Barcode,
                PriceOne = PriceOne,
                PriceTwo = PriceTwo,
                PriceThree = PriceThree,
                PriceFour = PriceFour,
                Price = Price,
                Factor = 1,
                AddSubtract = AddSubtract,
                Fractionated = Fractionated,
            };
            return productUnit;
        }

        /// <summary>
        /// Copies the unit, the barcode, all five prices, Factor, AddSubtract and Fractionated from
        /// the given unit, including a Factor other than 1. CompanyCode and Reference stay as they
        /// are. A null argument throws.
        /// </summary>
        public void SetBaseUnit(ProductUnit productUnit)
        {
            Unit = productUnit.Unit;
            UnitId = productUnit.UnitId;
            Barcode = productUnit.Barcode;
            PriceOne = productUnit.PriceOne;
            PriceTwo = productUnit.PriceTwo;
            PriceThree = productUnit.PriceThree;
            PriceFour = productUnit.PriceFour;
            Price = productUnit.Price;
            UnitId = productUnit.UnitId;
            Factor = productUnit.Factor;
            AddSubtract = productUnit.AddSubtract;
            Fractionated = productUnit.Fractionated;
        }

        /// <summary>
        /// Maps a price level code to a price: "1" gives PriceOne, and so on up to "4", which gives
        /// PriceFour. Any other value, including null or empty, also falls back to PriceFour.
        /// </summary>
        public decimal GetSalePrice(string priceToUse)
        {
            return priceToUse switch
            {
                "1" => PriceOne,
                "2" => PriceTwo,
                "3" => PriceThree,
                "4" => PriceFour,
                _ => PriceFour
            };
        }

        /// <summary>
        /// Uses the same codes as GetSalePrice but only for levels 1 to 3. "4" and any unknown or
        /// null code fall back to PriceOne, so PriceFour is never returned here.
        /// </summary>
        public decimal GetMinimumPrice(string priceToUse)
        {
            return priceToUse switch
            {
                "1" => PriceOne,
                "2" => PriceTwo,
                "3" => PriceThree,
                _ => PriceOne
            };
        }

        /// <summary>
        /// Returns the price without tax. A product whose Tax is "N" keeps the price as given.
        /// Otherwise the tax is divided out only when taxIsIncluded is 1: salePrice 118 with
        /// TaxPercent 18 gives 118 / 1.18 = 100. Any other taxIsIncluded value returns salePrice
        /// unchanged, and a null Tax throws.
        /// </summary>
        public decimal GetGrossPrice(decimal salePrice, int taxIsIncluded)
        {
            if (Tax.Equals("N"))
                return salePrice;

            return taxIsIncluded == 1 ? salePrice / (TaxPercent / 100 + 1) : salePrice;
        }
    }
}
