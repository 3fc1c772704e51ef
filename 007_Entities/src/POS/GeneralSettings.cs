using System;

namespace Entities.POS
{

    /// <summary>
    /// Company-wide options for the point of sale, grouped as general, cash box and POS settings.
    /// The class has no constructor or logic, so until loaded every flag is false, every number is
    /// 0 and ControlPricesUnderMinimun is null. Some options are ints rather than bools, such as
    /// ValidateSellerInPos, ApplyTax, Existence and UseKeyF9, so they may hold more than two
    /// states.
    /// </summary>
    public class GeneralSettings
    {
        #region General Settings

        public string CompanyCode { get; set; }


        public int ValidateSellerInPos { get; set; }


        public bool UseProductBarcode { get; set; }


        public bool PrintCompanyNameRoll { get; set; }


        public bool AskForSellerInPos { get; set; }


        public bool AskForReasonToCancelSale { get; set; }


        public bool ChooseUnitInPos { get; set; }


        public bool AskToPrintInPos { get; set; }


        public bool CreateCustomersCrm { get; set; }


        public bool UseProductSecondReference { get; set; }


        public int ApplyTax { get; set; }


        public int Existence { get; set; }


        public int UseKeyF9 { get; set; }


        public bool PrintNoteOrderInvoice { get; set; }


        public bool ServerDate { get; set; }


        public bool SumItemsInPos { get; set; }


        public bool NotUseKeyPlus { get; set; }


        public bool UseUnitsInPos { get; set; }

        #endregion // General Settings

        #region Cash box settings

        public bool ControlTurnOpeningCashier { get; set; }


        /// <summary>
        /// Number of days that goes with ControlCashboxBalancingDate, which turns the check on and
        /// off.
        /// </summary>
        public int ControlCashboxBalancingDateDays { get; set; }


        public bool ControlCashboxBalancingDate { get; set; }


        public bool ValidateQuantityFraction { get; set; }


        public bool CloseCashBoxDeposit { get; set; }

        #endregion // Cash Box Settings

        #region Pos

        public bool DoNotFilterOnHoldInvoice { get; set; }


        public bool ValidateNameFactOnHold { get; set; }


        public string ControlPricesUnderMinimun { get; set; }


        public bool UseAsteriskSearchProduct { get; set; }


        /// <summary>
        /// Works together with POSSearchField; both are plain integer codes.
        /// </summary>
        public int POSSearchByCriteria { get; set; }


        public int POSSearchField { get; set; }


        public bool AuthorizeLoyaltyCard { get; set; }


        public bool AuthorizeGiftCard { get; set; }


        public bool AuthorizeReturnBonuses { get; set; }


        public bool UseAsteriskCustomerSearch { get; set; }


        /// <summary>
        /// Number of days kept together with the quotation settings.
        /// </summary>
        public int QuotationDays { get; set; }


        public bool SellerPinInPos { get; set; }


        public bool PrintCopieOnCardPayment { get; set; }


        public bool LayawayChanges { get; set; }


        public bool ReserveOnLayaways { get; set; }


        public bool CustomerRequiredInPos { get; set; }


        public bool ValidateNameAndPhoneInPos { get; set; }

        #endregion
    }
}
