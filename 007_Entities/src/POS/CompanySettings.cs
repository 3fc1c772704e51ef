/*
 * Holds a company's sale settings as flat properties: POS warehouse, scale-barcode reading,
 * printed notes, return, credit note, gift and layaway policies, and layaway terms. GetValue reads
 * any property by its name through reflection, so a caller can pick a setting from a string.
 */
namespace Entities.POS
{
    /// <summary>
    /// Company-wide sale settings (inventory settings row of the company).
    /// </summary>
    public class CompanySettings
    {
        public string CompanyCode { get; set; }
        public decimal SalesYes { get; set; }
        public decimal SalesNo { get; set; }
        public string WarehousePos { get; set; }
        /// <summary>
        /// 1 when scale barcodes (identifier + code + weight) are read at the sale screen.
        /// </summary>
        public int UseElectronicWeight { get; set; }
        public string ElectronicWeightIdentifier { get; set; }
        public int ElectronicWeightPoundsLenght { get; set; }
        public int ElectronicWeightCodeLenght { get; set; }
        public int ElectronicWeightDecimalsLenght { get; set; }
        public int DeleteLastZero { get; set; }
        public string NoteOne { get; set; }
        public string NoteTwo { get; set; }
        public string NoteSeven { get; set; }
        public string NoteEight { get; set; }
        public int AutomaticExitType { get; set; }
        public int DeleteInitialsZerosElectronicWeight { get; set; }
        public decimal PercentBenefitInSalesBelowMinimumPrice { get; set; }
        public bool ControlTurnOpeningUsers { get; set; }
        public bool UseBonusInCashReturn { get; set; }
        public string ReturnPolicy { get; set; }
        public string CreditNotePolicy { get; set; }
        public string GiftTicketPolicy { get; set; }
        public string GiftCardPolicy { get; set; }
        public string LayawayPolicy { get; set; }
        public decimal LayawayMinimumPercentage { get; set; }
        public int LayawayDaysCondition { get; set; }

        public object GetValue(string propertyName)
        {
            // GetProperty matches the name exactly and case-sensitively, and returns null when no
            // public property matches, so the GetValue call on it then throws
            // NullReferenceException. The value comes back boxed, so int, decimal and bool
            // settings arrive as object.
            return typeof(CompanySettings).GetProperty(propertyName).GetValue(this, null);
        }
    }
}
