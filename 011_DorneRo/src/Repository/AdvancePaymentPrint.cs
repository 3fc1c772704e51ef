/*
 * Prints a layaway payment receipt from a Crystal Reports template. Print checks that the .rpt
 * file exists in the configured reports folder, picks the cashbox paper size or fallback values,
 * and gets a filled report from SetReportDocument. SetReportDocument binds the payment documents
 * as the data source and fills formula fields from the payment and from shared AppRepository
 * state: company, cost center, user, currencies and company settings. Print then zeroes the report
 * margins, targets the default printer, sends the requested number of copies and releases the
 * report.
 */
using BusinessLayer.Repositories.POS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CustomLibrary.Controls.Dialogs;
using Entities;
using Entities.POS;
using DorneRo.Repository;
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using Utilities;

namespace DorneRo.Repository
{
    public class AdvancePaymentPrint
    {
        /// <summary>
        /// copies is the number of times the report is sent to the printer, so zero or a negative
        /// count prints nothing.
        /// </summary>
        public void Print(AdvancePayment advancePayment, int copies)
        {
            string reportName = "inv_r_express_dev_apartado_ingreso.rpt";
            string reportPath = Path.Combine(CustomLibrary.Properties.Settings.Default.ReportsPath, reportName);

            // Verificar que existe el archivo .rpt.
            if (!File.Exists(reportPath))
            {
                // The dialog is modal, so the caller waits until it is closed, and the method then
                // returns without printing.
                new MessageDialogV2("Error al imprimir", "No se encontró el reporte [" + reportName + "].", DialogType.Error).ShowDialog();
                return;
            }

            // Cashbox paper dimensions are used only when positive. Zero or a negative value falls
            // back to the fixed default, so a PaperWidth of 0 gives 1397.
            int paperWidth = (AppRepository.cashbox.PaperWidth > 0 && AppRepository.cashbox.PaperWidth > 0) ? AppRepository.cashbox.PaperWidth : 1397;
            int paperHeight = (AppRepository.cashbox.PaperHeight > 0 && AppRepository.cashbox.PaperHeight > 0) ? AppRepository.cashbox.PaperHeight : 8500;

            // A new PrintDocument starts on the system default printer, and the report below takes
            // its printer name from this object.
            PrintDocument printDocument = new PrintDocument();

            printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            printDocument.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            printDocument.PrinterSettings.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Custom", paperWidth, paperHeight);

            // The report comes back loaded, bound and with every formula field set, so margins and
            // printer are applied to the finished report.
            ReportDocument report = SetReportDocument(reportPath, advancePayment);
            // PageMargins is a struct, so the copy is zeroed and then written back through
            // ApplyPageMargins. Changing the copy alone leaves the report unchanged.
            PageMargins margins = report.PrintOptions.PageMargins;
            margins.bottomMargin = 0;
            margins.leftMargin = 0;
            margins.rightMargin = 0;
            margins.topMargin = 0;
            report.PrintOptions.ApplyPageMargins(margins);
            report.PrintOptions.PrinterName = printDocument.PrinterSettings.PrinterName;
            try
            {
                // If setting the paper size throws, the exception goes to LogHelper and printing
                // still goes ahead.
                report.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.DefaultPaperSize;
            }
            catch (Exception ex)
            {
                new LogHelper("Error el imprimir el RA", ex);
            }
            for (int i = 1; i <= copies; i++)
            {
                // Each call prints one copy of all pages, because start and end page 0 mean the
                // whole report. A copies value of 3 therefore sends three separate print calls.
                report.PrintToPrinter(1, false, 0, 0);
            }
            // The report is released only after the last copy has been sent.
            report.Dispose();
            report.Close();
        }

        /// <summary>
        /// Loads the template at path and returns it with data and formulas filled in. The caller
        /// owns the result and must release it.
        /// </summary>
        private ReportDocument SetReportDocument(string path, AdvancePayment advancePayment)
        {
            ReportDocument report = new ReportDocument();
            report.Load(path);
            report.Refresh();

            // Creo la tabla.
            DataSet ds = new DataSet();
            // The PaymentDocuments list becomes a table of that name inside a DataSet, and that
            // table is the report's only data source.
            ds.Tables.Add(Utils.ToDataTable(advancePayment.PaymentDocuments, "PaymentDocuments"));
            report.SetDataSource(ds.Tables[0]);

            // Each value is wrapped in double quotes so the formula text is a string literal.
            PrintUtils.SetFormulaField(report, "X_NOMCIA", "\"" + AppRepository.company.Name + "\"");
            PrintUtils.SetFormulaField(report, "X_DIRCIA", "\"" + AppRepository.company.Address + "\"");
            PrintUtils.SetFormulaField(report, "X_TELCIA", "\"" + AppRepository.company.Phones + "\"");
            PrintUtils.SetFormulaField(report, "XNUMCEN", "\"" + AppRepository.costCenter.CostCenterCode + "\"");
            PrintUtils.SetFormulaField(report, "XNOMCEN", "\"" + AppRepository.costCenter.Description + "\"");
            PrintUtils.SetFormulaField(report, "XDIRCEN", "\"" + AppRepository.costCenter.Address + "\"");
            // The address and phone each go to two formula names, so a template that uses either
            // name gets the same value.
            PrintUtils.SetFormulaField(report, "XDIRC", "\"" + AppRepository.costCenter.Address + "\"");
            PrintUtils.SetFormulaField(report, "XTELCEN", "\"" + AppRepository.costCenter.Phones + "\"");
            PrintUtils.SetFormulaField(report, "XTELC", "\"" + AppRepository.costCenter.Phones + "\"");
            PrintUtils.SetFormulaField(report, "X_RNCCIA", "\"" + AppRepository.company.Rnc + "\"");

            // A non-blank code is shown in brackets before the name, so code 01 with name Caja
            // becomes "[01] Caja". A blank code shows the name alone.
            string cashbox = !string.IsNullOrEmpty(advancePayment.CashboxCode.Trim()) ? "[" + advancePayment.CashboxCode + "] " + advancePayment.CashboxName : advancePayment.CashboxName;
            string cashier = !string.IsNullOrEmpty(advancePayment.CashierCode.Trim()) ? "[" + advancePayment.CashierCode + "] " + advancePayment.CashierName : advancePayment.CashierName;

            // A return bonus payment gets a different title and sets the XBONO_DEVOLUCION flag to
            // "1". Any other payment gets "0".
            string advancePaymentType = advancePayment.IsReturnBonusPayment ? "Abono de apartado" : "Ingreso por apartado";
            string isBonusPayment = advancePayment.IsReturnBonusPayment ? "1" : "0";

            // These fields are set to an empty string, so the template shows nothing for them on
            // this receipt.
            PrintUtils.SetFormulaField(report, "XTIPF", "\"\"");
            PrintUtils.SetFormulaField(report, "XTIPF_LABEL", "\"" + advancePaymentType + "\"");
            PrintUtils.SetFormulaField(report, "XID_TRANSACCION", "\"" + advancePayment.DocumentId.ToString() + "\"");
            PrintUtils.SetFormulaField(report, "VCODIGO", "\"" + advancePayment.DocumentCode + "\"");
            // The date is printed as day-month-year, with two digits each for day and month and
            // dashes between them.
            PrintUtils.SetFormulaField(report, "XFECC", "\"" + advancePayment.DocumentDate.ToString("dd-MM-yyyy") + "\"");
            PrintUtils.SetFormulaField(report, "XCAJA", "\"" + cashbox + "\"");
            PrintUtils.SetFormulaField(report, "XNUMC", "\"\"");
            PrintUtils.SetFormulaField(report, "XAPARTADO", "\"" + advancePayment.LayawayCode + "\"");
            PrintUtils.SetFormulaField(report, "XBONO_DEVOLUCION", "\"" + isBonusPayment + "\"");

            // The collector is shown only when both code and name are non-blank. Otherwise the
            // name of the logged-in user from AppRepository.user is printed.
            string collector = (!string.IsNullOrEmpty(advancePayment.CollectorCode.Trim()) && !string.IsNullOrEmpty(advancePayment.CollectorName.Trim())) ? "[" + advancePayment.CollectorCode + "] " + advancePayment.CollectorName : AppRepository.user.Name;
            // The null-conditional Trim treats a null customer code like a blank one, so only the
            // customer name is shown.
            string fullname = string.IsNullOrEmpty(advancePayment.CustomerCode?.Trim()) ? advancePayment.CustomerName : "[" + advancePayment.CustomerCode + "] " + advancePayment.CustomerName;

            PrintUtils.SetFormulaField(report, "XCODC", "\"" + advancePayment.CustomerCode + "\"");
            PrintUtils.SetFormulaField(report, "XNOMC", "\"" + advancePayment.CustomerName + "\"");
            PrintUtils.SetFormulaField(report, "XFULLNAME", "\"" + fullname + "\"");
            PrintUtils.SetFormulaField(report, "XVEND", "\"\"");
            PrintUtils.SetFormulaField(report, "XATEN", "\"" + cashier + "\"");
            PrintUtils.SetFormulaField(report, "XCOND", "\"\"");
            PrintUtils.SetFormulaField(report, "XCOBRADOR", "\"" + collector + "\"");

            PrintUtils.SetFormulaField(report, "XCONCEPTO", "\"" + advancePayment.Note1 + "\"");
            // Amounts use grouping and two decimals, so 1234.5 prints as "1,234.50" under a
            // culture with comma grouping and a dot decimal point.
            PrintUtils.SetFormulaField(report, "VEFECTIVO", "\"" + advancePayment.CashAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "VTARJETA", "\"" + advancePayment.CardAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "VCHEQUE", "\"" + advancePayment.ChequeAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "VOTROS", "\"" + advancePayment.OthersAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "VMONTO", "\"" + advancePayment.Amount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "VBALANCEAPARTADO", "\"" + advancePayment.LayawayNewBalance.ToString("#,0.00") + "\"");

            // The amount is converted to the country currency only when it differs from the
            // functional currency. When both are the same currency, TOTAL_PAIS prints as 0.00.
            decimal totalCountry = AppRepository.functionalCurrency.CurrencyCode != AppRepository.countryCurrency.CurrencyCode ? CurrencyRepository.CurrencyConverter(advancePayment.Amount, AppRepository.functionalCurrency, AppRepository.countryCurrency) : 0;
            PrintUtils.SetFormulaField(report, "TOTAL_PAIS", "\"" + totalCountry.ToString("#,0.00") + "\"");

            // Currency symbols and descriptions are trimmed before printing, and rates use the
            // same two-decimal format as the amounts.
            PrintUtils.SetFormulaField(report, "X_MONEDA_FUNCIONAL", "\"" + AppRepository.functionalCurrency.Symbol.Trim() + "\"");
            PrintUtils.SetFormulaField(report, "X_MONEDA_FUNCIONAL_DESC", "\"" + AppRepository.functionalCurrency.ShortDescription.Trim() + "\"");
            PrintUtils.SetFormulaField(report, "X_MONEDA_FUNCIONAL_TASA", "\"" + AppRepository.functionalCurrency.Rate.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "X_MONEDA_PAIS", "\"" + AppRepository.countryCurrency.Symbol.Trim() + "\"");
            PrintUtils.SetFormulaField(report, "X_MONEDA_PAIS_DESC", "\"" + AppRepository.countryCurrency.ShortDescription.Trim() + "\"");
            PrintUtils.SetFormulaField(report, "X_MONEDA_PAIS_TASA", "\"" + AppRepository.countryCurrency.Rate.ToString("#,0.00") + "\"");

            PrintUtils.SetFormulaField(report, "VDEVUELTA", "\"\"");
            PrintUtils.SetFormulaField(report, "descuento", "\"\"");

            PrintUtils.SetFormulaField(report, "XDOCBONO", "\"\"");
            PrintUtils.SetFormulaField(report, "XMONTOBONO", "\"\"");
            PrintUtils.SetFormulaField(report, "XCONSUMOBONO", "\"\"");
            PrintUtils.SetFormulaField(report, "XBALANCEBONO", "\"\"");

            PrintUtils.SetFormulaField(report, "X_NOTA1", "\"\"");
            PrintUtils.SetFormulaField(report, "X_NOTA2", "\"\"");
            PrintUtils.SetFormulaField(report, "X_NOTA3", "\"\"");
            PrintUtils.SetFormulaField(report, "X_NOTA4", "\"\"");
            PrintUtils.SetFormulaField(report, "X_NOTA7", "\"\"");
            PrintUtils.SetFormulaField(report, "X_NOTA8", "\"\"");
            // The layaway policy text comes from the shared company settings, and its title is
            // fixed.
            PrintUtils.SetFormulaField(report, "X_POLITICAS", "\"" + AppRepository.companySettings.LayawayPolicy + "\"");
            PrintUtils.SetFormulaField(report, "X_POLITICAS_TITULO", "\"Políticas de apartados\"");
            // Refresh runs again once every field is set, and then the report goes back to Print.
            report.Refresh();
            return report;
        }
    }
}
