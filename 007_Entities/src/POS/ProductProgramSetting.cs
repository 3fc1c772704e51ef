/*
 * Holds the settings of one product program tied to a state code: whether taxes apply,
 * payment-first and partial payment handling, WIC APL validation with its missing action, and a
 * card type.
 */
namespace Entities.POS
{
    public class ProductProgramSetting
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string StateCode { get; set; }
        public bool ApplyTaxes { get; set; }
        public bool AutomApplyPaymentFirst { get; set; }
        public bool AllowPartialPayment { get; set; }
        public bool ValidateWicApl { get; set; }
        public string MissingWicAction { get; set; }
        public int CardTypeId { get; set; }
    }
}
