/*
 * Holds a company's loyalty-card configuration, keyed by CompanyCode. It covers whether points,
 * discounts or tickets are generated, thresholds such as minimum quantity and amount, and expiry
 * settings. It is a plain property bag with no logic or validation. Several options are plain ints
 * whose values are not defined here, so the code reading ExpirationMethod, InvoiceGrossOrAmount,
 * GeneratePointsOrPercent or RefundAction decides what each number means.
 */
namespace Entities.POS
{
    public class LocaltyCardSettings
    {
        public string CompanyCode { get; set; }
        public bool GeneratePoints { get; set; }
        public bool GenerateDiscount { get; set; }
        public bool PointsPerMount { get; set; }
        public bool PointPerProduct { get; set; }
        public int PointsEquivalency { get; set; }
        public int MinimunQuantity { get; set; }
        public int DaysForReward { get; set; }
        public int ExpirationMethod { get; set; }
        public int ExpiryPeriod { get; set; }
        public bool GeneratePermanentDiscount { get; set; }
        public decimal PermanentDiscountPercent { get; set; }
        public bool GenerateDiscountPerSubclassification { get; set; }
        public decimal InvoiceAmount { get; set; }
        public int PointsToGenerate { get; set; }
        public int InvoiceGrossOrAmount { get; set; }
        public bool AvailabilityInDais { get; set; }
        public bool AvaliabilityAccumulateAmount { get; set; }
        public int LoyaltyCardType { get; set; }
        public bool NotGeneratePointsWithBonus { get; set; }
        public int BonusExpirationDays { get; set; }
        public string InitialLetters { get; set; }
        public int GeneratePointsWithPayment { get; set; }
        public bool GeneratePointsPerSubClassification { get; set; }
        public bool UseWholeBonus { get; set; }
        public int GeneratePointsOrPercent { get; set; }
        public decimal PermanentDiscount { get; set; }
        public int DigitQuantity { get; set; }
        public int RefundAction { get; set; }
        public int TicketPoints { get; set; }
        public int TicketsToGenerate { get; set; }
        public int MonthsCut { get; set; }
        public string DayMonthCut { get; set; }
        public decimal MinimunAmountForDiscount { get; set; }
    }
}
