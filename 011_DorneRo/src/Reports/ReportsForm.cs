/*
 * Shows the current temporary invoice in a Crystal Reports viewer when the form loads. The load
 * handler asks SetReportDocument for a report whose file name comes from the cashbox print format.
 * It then overwrites the report's print options with zero margins, a custom paper size, a copy
 * count and the default printer, and binds it to the viewer. SetReportDocument fills the report
 * from shared AppRepository state: the invoice detail lines become its only data table, and
 * header, company, cost center, user and settings values are pushed as quoted formula fields. Any
 * exception on this path is shown in an error dialog rather than raised.
 */
using BusinessLayer.Repositories.POS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;
using CustomLibrary.Controls.Dialogs;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using Utilities;
using DialogType = CustomLibrary.Controls.Dialogs.DialogType;

namespace DorneRo.Reports
{
    public partial class ReportsForm : Form
    {
        /// <summary>
        /// InitializeComponent wires the Load event to ReportsForm_Load, so all report setup
        /// happens when the form is first shown, not here.
        /// </summary>
        public ReportsForm()
        {
            InitializeComponent();
        }

        #region Methods

        /// <summary>
        /// Order matters here: SetReportDocument returns a loaded and filled report, only then are
        /// its print options overwritten, and only after that is it bound to the viewer and
        /// refreshed.
        /// </summary>
        private void ReportsForm_Load(object sender, EventArgs e)
        {
            try
            {
                // This PrintDocument is used only to read the default printer name, which is
                // assigned to PrinterName below.
                var pd = new PrintDocument();
                // The template file name is the cashbox PrintFormat followed by the .RPT
                // extension, resolved under the reports path by SetReportDocument.
                var reportDocument = SetReportDocument(AppRepository.cashbox.PrintFormat + ".RPT");
                // The margins are read here and zeroed, then written back with ApplyPageMargins
                // after CopyFrom, so the zero margins are the last margin values applied.
                var pageMargins = reportDocument.PrintOptions.PageMargins;
                pageMargins.bottomMargin = 0;
                pageMargins.leftMargin = 0;
                pageMargins.rightMargin = 0;
                pageMargins.topMargin = 0;

                // Width and height come from the cashbox only as a pair: if either is zero or
                // negative, both fall back to 2159 and 2794. For example, PaperWidth 800 with
                // PaperHeight 0 gives 2159 by 2794, not 800 by 2794.
                int width = AppRepository.cashbox.PaperWidth > 0 && AppRepository.cashbox.PaperHeight > 0 ? AppRepository.cashbox.PaperWidth : 2159;
                int height = AppRepository.cashbox.PaperWidth > 0 && AppRepository.cashbox.PaperHeight > 0 ? AppRepository.cashbox.PaperHeight : 2794;

                // These printer settings start from the default printer, and pageSettings is built
                // from them with zero margins and a custom paper size named newsize.
                var defaultPrinterSettings = new PrinterSettings();
                var pageSettings = new PageSettings(defaultPrinterSettings)
                {
                    Margins = new Margins(0, 0, 0, 0),
                    PaperSize = new System.Drawing.Printing.PaperSize("newsize", width, height)
                };

                // Get print copies
                int printCopies = PrinterRepository.GetPrintCopies(AppRepository.invoiceHeaderTemporary.InvoiceType, AppRepository.invoiceHeaderTemporary.CardAmount > 0);
                // The copy count depends on the invoice type and on whether any card amount was
                // paid; it is narrowed to short because Copies has that type.
                defaultPrinterSettings.Copies = (short)printCopies;

                // CopyFrom brings in the copy count and the page settings; the zero margins,
                // printer name and page-size flag are set after it so that they are the final
                // values.
                reportDocument.PrintOptions.CopyFrom(defaultPrinterSettings, pageSettings);
                reportDocument.PrintOptions.ApplyPageMargins(pageMargins);
                reportDocument.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;
                reportDocument.PrintOptions.DissociatePageSizeAndPrinterPaperSize = false;

                crystalReportViewer1.ReportSource = reportDocument;
                crystalReportViewer1.RefreshReport();
            }
            catch (Exception exception)
            {
                // Any failure above, such as a template file that cannot be loaded, ends up here.
                // The dialog receives both the message and the exception, and the viewer is left
                // without a report source.
                MessageDialogV2 messageDialogV2 = new MessageDialogV2("Error en reporte", exception.Message, DialogType.Error, exception);
                messageDialogV2.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the report document.
        /// </summary>
        /// <param name="reportName">Name of the report.</param>
        /// <returns></returns>
        private static ReportDocument SetReportDocument(string reportName)
        {
            // The report file is looked up under the ReportsPath setting of the custom library;
            // Path.Combine returns reportName unchanged if it is already a rooted path.
            string filename = System.IO.Path.Combine(CustomLibrary.Properties.Settings.Default.ReportsPath, reportName);
            ReportDocument reportDocument = new ReportDocument();
            reportDocument.Load(filename);
            // The report is refreshed once right after loading, before data and formulas are set,
            // and again at the end once everything is in place.
            reportDocument.Refresh();
            // The DataSet holds a single table built from the invoice detail lines, and only
            // Tables[0] is passed as the data source, so the report sees exactly one table of
            // InvoiceDetailTemporary rows.
            DataSet dataSet = new DataSet();

            //Add the invoice details
            dataSet.Tables.Add(AppRepository.invoiceHeaderTemporary.Details.ToDataTable<Entities.POS.InvoiceDetailTemporary>());

            //Set the data source
            reportDocument.SetDataSource(dataSet.Tables[0]);

            //Set again the rerport fields
            SetFormulaField(reportDocument, "XNOMCEN", "\"" + AppRepository.costCenter.Description + "\"");
            // Each value is wrapped in double quotes so the formula receives a string literal; the
            // text itself is inserted as it is.
            SetFormulaField(reportDocument, "XDIRCEN", "\"" + AppRepository.costCenter.Address + "\"");
            SetFormulaField(reportDocument, "XTELCEN", "\"" + AppRepository.costCenter.Phones + "\"");
            SetFormulaField(reportDocument, "X_RNCCIA", "\"" + AppRepository.company.Rnc + "\"");
            SetFormulaField(reportDocument, "XTIPF", "\"" + AppRepository.invoiceHeaderTemporary.InvoiceType.ToString() + "\"");
            SetFormulaField(reportDocument, "XID_TRANSACCION", "\"" + AppRepository.invoiceHeaderTemporary.InvoiceId.ToString() + "\"");
            SetFormulaField(reportDocument, "FACTURA", "\"" + AppRepository.invoiceHeaderTemporary.InvoiceCode + "\"");
            // Dates are written as day-month-year separated by dashes.
            SetFormulaField(reportDocument, "XFECC", "\"" + AppRepository.invoiceHeaderTemporary.Date.ToString("dd-MM-yyyy") + "\"");
            SetFormulaField(reportDocument, "XCAJA", "\"" + AppRepository.invoiceHeaderTemporary.CashboxCode + "\"");
            SetFormulaField(reportDocument, "XNUMC", "\"" + AppRepository.invoiceHeaderTemporary.NCF + "\"");
            SetFormulaField(reportDocument, "XFISC", "\"" + AppRepository.invoiceHeaderTemporary.NcfMessage + "\"");
            SetFormulaField(reportDocument, "XCODC", "\"" + AppRepository.invoiceHeaderTemporary.CustomerCode + "\"");
            SetFormulaField(reportDocument, "XNOMC", "\"" + AppRepository.invoiceHeaderTemporary.CustomerName + "\"");
            SetFormulaField(reportDocument, "XVEND", "\"" + AppRepository.user.Name + "\"");
            SetFormulaField(reportDocument, "XATEN", "\"" + AppRepository.cashier.Name + "\"");
            // Amounts use the #,0.00 format, with grouping separators and exactly two decimals, so
            // 1234.5 becomes 1,234.50 under a culture with comma grouping and a dot decimal.
            SetFormulaField(reportDocument, "XSUBTOTAL", "\"" + AppRepository.invoiceHeaderTemporary.GrossAmount.ToString("#,0.00") + "\"");
            SetFormulaField(reportDocument, "XDESCU", "\"" + AppRepository.invoiceHeaderTemporary.DiscountAmount.ToString("#,0.00") + "\"");
            SetFormulaField(reportDocument, "XITBIS", "\"" + AppRepository.invoiceHeaderTemporary.TaxAmount.ToString("#,0.00") + "\"");
            SetFormulaField(reportDocument, "XANTICIPOS", "\"" + AppRepository.invoiceHeaderTemporary.DocumentsAmount.ToString("#,0.00") + "\"");
            SetFormulaField(reportDocument, "TOTALFACT", "\"" + AppRepository.invoiceHeaderTemporary.Amount.ToString("#,0.00") + "\"");
            SetFormulaField(reportDocument, "VEFECTIVO", "\"" + AppRepository.invoiceHeaderTemporary.CashAmount.ToString("#,0.00") + "\"");
            SetFormulaField(reportDocument, "VTARJETA", "\"" + AppRepository.invoiceHeaderTemporary.CardAmount.ToString("#,0.00") + "\"");
            SetFormulaField(reportDocument, "VCHEQUE", "\"" + AppRepository.invoiceHeaderTemporary.ChequeAmount.ToString("#,0.00") + "\"");
            SetFormulaField(reportDocument, "VBONOS", "\"" + AppRepository.invoiceHeaderTemporary.BussinessBonusAmount.ToString("#,0.00") + "\"");
            // The change is the cash the customer handed over minus the cash applied to the
            // invoice: for example, 500 paid and 430 applied gives 70. Unlike the other amounts,
            // it uses the configured AmountDecimalFormat.
            SetFormulaField(reportDocument, "VDEVUELTA", "\"" + (AppRepository.invoiceHeaderTemporary.PaidWithCashAmount - AppRepository.invoiceHeaderTemporary.CashAmount).ToString(Strings.repository.AmountDecimalFormat) + "\"");
            SetFormulaField(reportDocument, "descuento", "\"" + AppRepository.invoiceHeaderTemporary.DiscountAmount.ToString("#,0.00") + "\"");

            // The ticket count is printed only when ticket settings exist, are activated and are
            // enabled for POS, and the invoice earned at least one ticket. Otherwise
            // BOLETAS_ACTIVADO is set to 0 instead, and each branch sets only its own field.
            if (AppRepository.ticketsSettings != null && AppRepository.ticketsSettings.Activated && AppRepository.ticketsSettings.GenerateTicketsPos && AppRepository.invoiceHeaderTemporary.TicketsCount > 0)
            {
                SetFormulaField(reportDocument, "XCANT_BOLETAS", "\"" + AppRepository.invoiceHeaderTemporary.TicketsCount.ToString() + "\"");
            }
            else
            {
                SetFormulaField(reportDocument, "BOLETAS_ACTIVADO", "\"0\"");
            }

            // These bonus fields, and notes 3 and 4 below, are always set to an empty string
            // literal.
            SetFormulaField(reportDocument, "XDOCBONO", "\"\"");
            SetFormulaField(reportDocument, "XMONTOBONO", "\"\"");
            SetFormulaField(reportDocument, "XCONSUMOBONO", "\"\"");
            SetFormulaField(reportDocument, "XBALANCEBONO", "\"\"");
            SetFormulaField(reportDocument, "XRAZON", "\"" + AppRepository.invoiceHeaderTemporary.SocialReason + "\"");
            SetFormulaField(reportDocument, "XRNCC", "\"" + AppRepository.invoiceHeaderTemporary.Rnc + "\"");
            SetFormulaField(reportDocument, "XNUMC", "\"" + AppRepository.invoiceHeaderTemporary.NCF + "\"");
            SetFormulaField(reportDocument, "x_fechavencencf", "\"" + AppRepository.invoiceHeaderTemporary.NCFExpirationDate.ToString("dd-MM-yyyy") + "\"");
            SetFormulaField(reportDocument, "X_NOTA1", "\"" + AppRepository.companySettings.NoteOne + "\"");
            SetFormulaField(reportDocument, "X_NOTA2", "\"" + AppRepository.companySettings.NoteTwo + "\"");
            SetFormulaField(reportDocument, "X_NOTA3", "\"\"");
            SetFormulaField(reportDocument, "X_NOTA4", "\"\"");
            SetFormulaField(reportDocument, "X_NOTA7", "\"" + AppRepository.companySettings.NoteSeven + "\"");
            SetFormulaField(reportDocument, "X_NOTA8", "\"" + AppRepository.companySettings.NoteEight + "\"");
            SetFormulaField(reportDocument, "VPTOS_GENERADOS", "\"" + AppRepository.invoiceHeaderTemporary.InvoiceEarnedPoints.ToString() + "\"");
            SetFormulaField(reportDocument, "VPUNTOS_ACUMULADOS", "\"" + AppRepository.invoiceHeaderTemporary.AccumulatedPoints.ToString() + "\"");
            SetFormulaField(reportDocument, "VBALANCE_BONOS", "\"" + AppRepository.invoiceHeaderTemporary.AvailableBonus.ToString() + "\"");

            // This is the final refresh after the data source and formulas are set, before the
            // document goes back to the load handler for print setup.
            reportDocument.Refresh();
            return reportDocument;
        }
        /// <summary>
        /// Sets the formula field.
        /// </summary>
        /// <param name="reportDocument">The report document.</param>
        /// <param name="formulaFieldName">Name of the formula field.</param>
        /// <param name="value">The value.</param>
        private static void SetFormulaField(ReportDocument reportDocument, string formulaFieldName, string value)
        {
            // The prints set formula fields the same way, quoted values included.
            Repository.PrintUtils.SetFormulaField(reportDocument, formulaFieldName, value);
        }
        #endregion
    }
}
