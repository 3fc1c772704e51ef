/*
 * Prints voucher text through Crystal Reports. Both print methods pick a report format from the
 * cashbox's print formats by connected provider and voucher report type. They then load the named
 * .RPT file through SetReportDocumentVoucher, which turns the voucher's Printing text into one
 * data row per line. Next they set the margins and paper size and print, closing and disposing the
 * document in finally. PrintInvoiceVouchers prints each voucher as many times as PrinterRepository
 * says, and PrintVoucher prints one copy. SetFormulaField and PrinterExists are separate helpers
 * for report formula text and installed-printer lookup.
 */
using BusinessLayer.Repositories.POS;
using CustomLibrary;
using Entities.POS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.Linq;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Utilities;
using FormulaFieldDefinition = CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition;

namespace DorneRo.Repository
{
    public class PrintUtils
    {
        /// <summary>
        /// These ids are compared against ProviderId and ReportTypeId of the cashbox PrintFormats
        /// entries.
        /// </summary>
        private const int CardNetProviderId = 1;
        private const int QuaberixProviderId = 2;
        private const int VouchersReportTypeId = 1;

        /// <summary>
        /// An empty voucher list prints nothing. The copy count is fetched again for every voucher,
        /// and a count of zero or less skips printing for that voucher.
        /// </summary>
        public static void PrintInvoiceVouchers(List<Vouchers> vouchers, int invoiceType, bool cardPayment)
        {
            // Quaberix takes precedence when both providers report connected; with neither connected,
            // or no matching format, nothing is printed and no error is raised.
            var reportFormat = AppRepository.cashbox.QuaberixConnected
                ? AppRepository.cashbox.PrintFormats.FirstOrDefault(item =>
                    item.ProviderId.Equals(QuaberixProviderId) && item.ReportTypeId.Equals(VouchersReportTypeId))
                : AppRepository.cashbox.CardNetConnected
                    ? AppRepository.cashbox.PrintFormats.FirstOrDefault(item =>
                        item.ProviderId.Equals(CardNetProviderId) &&
                        item.ReportTypeId.Equals(VouchersReportTypeId))
                    : null;

            if (reportFormat == null)
                return;

            foreach (var voucher in vouchers)
            {
                // For example, a format whose ReportName is Voucher loads Voucher.RPT from the
                // configured reports path.
                var reportDocument = SetReportDocumentVoucher($"{reportFormat.ReportName}.RPT", voucher);
                try
                {
                    var pageMargins = reportDocument.PrintOptions.PageMargins;
                    pageMargins.bottomMargin = 0;
                    pageMargins.leftMargin = 0;
                    pageMargins.rightMargin = 0;
                    pageMargins.topMargin = 1;
                    // The edited margin values take effect on the report through ApplyPageMargins.
                    reportDocument.PrintOptions.ApplyPageMargins(pageMargins);
                    reportDocument.PrintOptions.PrinterName = "";
                    reportDocument.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.DefaultPaperSize;

                    // For example, a copy count of 2 runs the loop below twice, sending two
                    // separate one-copy print jobs.
                    var copies = PrinterRepository.GetPrintCopies(Convert.ToInt32(invoiceType), cardPayment);
                    for (int i = 1; i <= copies; i++)
                    {
                        // The arguments ask for one uncollated copy; a start and end page of 0
                        // make Crystal print every page.
                        reportDocument.PrintToPrinter(1, false, 0, 0);
                    }
                }
                finally
                {
                    // Running this in finally releases the loaded report even when loading
                    // settings or printing throws.
                    reportDocument.Close();
                    reportDocument.Dispose();
                }
            }
        }

        /// <summary>
        /// Uses the same format selection and page setup as PrintInvoiceVouchers, but for one
        /// voucher and always one copy.
        /// </summary>
        public static void PrintVoucher(Vouchers voucher)
        {
            var reportFormat = AppRepository.cashbox.QuaberixConnected
                ? AppRepository.cashbox.PrintFormats.FirstOrDefault(item =>
                    item.ProviderId.Equals(QuaberixProviderId) && item.ReportTypeId.Equals(VouchersReportTypeId))
                : AppRepository.cashbox.CardNetConnected
                    ? AppRepository.cashbox.PrintFormats.FirstOrDefault(item =>
                        item.ProviderId.Equals(CardNetProviderId) &&
                        item.ReportTypeId.Equals(VouchersReportTypeId))
                    : null;

            if (reportFormat == null)
                return;

            var reportDocument = SetReportDocumentVoucher($"{reportFormat.ReportName}.RPT", voucher);
            try
            {
                var pageMargins = reportDocument.PrintOptions.PageMargins;
                pageMargins.bottomMargin = 0;
                pageMargins.leftMargin = 0;
                pageMargins.rightMargin = 0;
                pageMargins.topMargin = 1;
                reportDocument.PrintOptions.ApplyPageMargins(pageMargins);
                reportDocument.PrintOptions.PrinterName = "";
                reportDocument.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.DefaultPaperSize;

                reportDocument.PrintToPrinter(1, false, 0, 0);
            }
            finally
            {
                reportDocument.Close();
                reportDocument.Dispose();
            }
        }

        /// <summary>
        /// The caller owns the returned document and must Close and Dispose it, as both print
        /// methods do. Each call replaces voucher.TextoVouchers.
        /// </summary>
        public static ReportDocument SetReportDocumentVoucher(string reportName, Vouchers voucher)
        {
            var reportPath = System.IO.Path.Combine(CustomLibrary.Properties.Settings.Default.ReportsPath, reportName);

            ReportDocument reportDocument = new ReportDocument();

            reportDocument.Load(reportPath);

            voucher.TextoVouchers = new List<TextoVoucher>();

            var separador = (char)'\n';

            // Splitting on '\n' alone keeps any '\r' at the ends of lines, and text that ends in a
            // newline gives a final empty line. For example, "A\nB\n" becomes "A", "B" and "". A
            // null Printing value throws here.
            var splittedstring = voucher.Printing.Split(separador);

            foreach (var line in splittedstring)
            {
                voucher.TextoVouchers.Add(new TextoVoucher(line));
            }    

            var myDSet = new DataSet();
            myDSet.Tables.Add(Utilities.Utils.ToDataTable<TextoVoucher>(voucher.TextoVouchers));

            // Only the single table built from TextoVouchers feeds the report.
            reportDocument.SetDataSource(myDSet.Tables[0]);

            return reportDocument;
        }

        public static void SetFormulaField(ReportDocument reportDocument,
            string formulaFieldName, string value)
        {
            formulaFieldName = "{@" + formulaFieldName + "}";

            // Values arrive wrapped in double quotes; quotes inside are doubled so the literal stays whole.
            if (value.Length >= 2 && value.StartsWith("\"") && value.EndsWith("\""))
            {
                value = "\"" + value.Substring(1, value.Length - 2).Replace("\"", "\"\"") + "\"";
            }

            foreach (FormulaFieldDefinition formula in reportDocument.DataDefinition.FormulaFields)
            {
                if (formula.FormulaName.Equals(formulaFieldName))
                {
                    formula.Text = value;
                    return;
                }
            }
        }

        /// <summary>
        /// Compares the given name against each installed printer name, ignoring case.
        /// </summary>
        public static bool PrinterExists(string printerName)
        {
            foreach (var printer in PrinterSettings.InstalledPrinters)
            {
                if (((string) printer).Equals(printerName, StringComparison.OrdinalIgnoreCase))
                    return true;
            }

            return false;
        }
    }
}
