using System.Collections.Generic;

namespace Entities.POS
{
    /// <summary>
    /// Cash register (inv_cajas joined with inv_cajas_opciones) with its printing, payment and
    /// option flags. The option flags (AnullInvoice, CashPayment, ...) are read by the sale screen.
    /// </summary>
    public class Cashbox
    {
        /// <summary>
        /// FootNoteSetting / InvoiceSequenceSetting: the register uses its own notes or sequence.
        /// </summary>
        public enum Settings
        {
            Individual = 1
        }

        /// <summary>
        /// SetCashDrawer: the drawer is not opened on request, only when a sale is aborted.
        /// </summary>
        public enum CashDrawer
        {
            OnlyWhenAbort = 2
        }

        /// <summary>
        /// Fiscal: the register prints on a fiscal printer.
        /// </summary>
        public enum FiscalPrinter
        {
            Fiscal = 1
        }

        public string CompanyCode { get; set; }
        public string CashboxCode { get; set; }
        public string Name { get; set; }
        public string Printer { get; set; }
        public int SetCashDrawer { get; set; }
        public int PrintCreditInvoice { get; set; }
        public int PrintCashInvoice { get; set; }
        public int CreditInvoiceCopies { get; set; }
        public int CashInvoiceCopies { get; set; }
        public int PrintNcf { get; set; }
        public int DefaultNcfTypeId { get; set; }
        public int PrintSetting { get; set; }
        public int MaxSalesOnHold { get; set; }
        public string WarehouseCode { get; set; }
        public int PrinterType { get; set; }
        public string ExpressSalePrice { get; set; }
        public string CustomerCash { get; set; }
        public string CostCenterCode { get; set; }
        public int UseSetAside { get; set; }
        public int UseTwoLines { get; set; }
        public int NetAmount { get; set; }
        public int ElectronicScale { get; set; }
        public int Fiscal { get; set; }
        public int FiscalPort { get; set; }
        public int FiscalLogo { get; set; }
        public int PrinterBrand { get; set; }
        public int AppliesCoverage { get; set; }
        public string StripFormat { get; set; }
        public int FootNoteSetting { get; set; }
        public string UseNoteCode { get; set; }
        public int InvoiceSequenceSetting { get; set; }
        public string UseSequenceCode { get; set; }
        public int RollSheetColumns { get; set; }
        public decimal PercentYes { get; set; }
        public int CashboxId { get; set; }
        public bool ChangeNcfType { get; set; }
        public bool CashierPreBalancing { get; set; }
        public bool ReprintInvoice { get; set; }
        public bool AnullInvoice { get; set; }
        public bool EditInvoice { get; set; }
        public bool IncomeReceipt { get; set; }
        public bool SaleReturns { get; set; }
        public bool ReturnWithoutInvoice { get; set; }
        public bool CashOutflow { get; set; }
        public bool SetAsideInquiry { get; set; }
        public bool PreferentialCustomer { get; set; }
        public bool Quotation { get; set; }
        public bool GiftCard { get; set; }
        public bool ElectronicRecharge { get; set; }
        public bool ProductsCombo { get; set; }
        public bool PrintTickets { get; set; }
        public bool Orders { get; set; }
        public bool OpenCashDrawer { get; set; }
        public bool WeighProduct { get; set; }
        public bool CardReaderOperations { get; set; }
        public int CashDrawerConnection { get; set; }
        public int SerialPort { get; set; }
        public int ExpressBalancingSequence { get; set; }
        public string PrintFormat { get; set; }
        public int PaperHeight { get; set; }
        public int PaperWidth { get; set; }
        public bool VisaNetConnected { get; set; }
        public bool CardNetConnected { get; set; }
        public bool QuaberixConnected { get; set; }
        public bool PrintVoucher { get; set; }
        public string VoucherFormat { get; set; }
        public bool ElectronicBilling { get; set; }
        public int ReturnsAffect { get; set; }
        public bool CashPayment { get; set; }
        public bool CardPayment { get; set; }
        public bool ChequePayment { get; set; }
        public bool DocumentPayment { get; set; }
        public bool BonusPayment { get; set; }
        public bool TransferPayment { get; set; }

        /// <summary>
        /// Loaded after the register: the notes and sequences of the register named by UseNoteCode.
        /// </summary>
        public CashboxSettings CashboxSettings { get; set; }
        public QuaberixSettings QuaberixSettings { get; set; }
        public List<PrintFormat> PrintFormats { get; set; }
        public List<CashboxPOSOperations> CashboxPOSOperations { get; set; }

        /// <summary>
        /// A card terminal (Quaberix or CardNet) is attached to the register.
        /// </summary>
        public bool IsVerifoneConnected => QuaberixConnected || CardNetConnected;

        /// <summary>
        /// Voucher supplier of the attached terminal, as numbered in vouchers (CardNet 1, Quaberix
        /// 2); Quaberix wins when both are set, as in the voucher printing. 0 when none.
        /// </summary>
        public int VoucherSupplierId => QuaberixConnected ? 2 : CardNetConnected ? 1 : 0;

        /// <summary>
        /// Upper-case name of the attached terminal's supplier, matched against the supplier
        /// names; empty when none.
        /// </summary>
        public string VoucherSupplierName => QuaberixConnected ? "QUABERIX" : CardNetConnected ? "CARDNET" : string.Empty;

        /// <summary>
        /// Copies set for the invoice type: credit invoices (1) use CreditInvoiceCopies, any other
        /// type CashInvoiceCopies.
        /// </summary>
        public int GetPrintCopies(int invoiceType)
        {
            return invoiceType == (int)Constants.InvoiceType.Credit ? CreditInvoiceCopies : CashInvoiceCopies;
        }
    }
}
