/*
 * Prints a layaway receipt through a Crystal Reports template, either from a temporary invoice
 * header that carries a layaway or from a stored layaway record. Both Print overloads use the same
 * template file from the configured reports folder. Each overload first checks that the template
 * exists. It then works out the paper size from the cashbox, builds and fills the report through
 * the matching SetReportDocument overload, zeroes the margins, sends one job per copy to the
 * printer and releases the report. SetReportDocument binds the detail lines as the report's data
 * and sets every formula field as a quoted string literal. Those values come from the record and
 * from the static AppRepository state: company, cost center, user, cashier, currencies and
 * settings.
 */
using BusinessLayer.Repositories.POS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CustomLibrary.Controls.Dialogs;
using Entities;
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using Utilities;

namespace DorneRo.Repository
{
    /// <summary>
    /// Holds no state of its own; every printed value comes from the argument or from AppRepository
    /// members read at call time, so those members must already be loaded before either Print
    /// overload runs.
    /// </summary>
    public class LayawayPrint
    {
        /// <summary>
        /// Prints from a temporary invoice header; invoice.Layaway and its Customer are
        /// dereferenced while the report is filled, so both must be set. A missing template shows
        /// an error dialog and returns without printing.
        /// </summary>
        public void Print(Entities.POS.InvoiceHeaderTemporary invoice, int copies)
        {
            string reportFile = "inv_r_express_dev_apartado.rpt";
            string path = Path.Combine(CustomLibrary.Properties.Settings.Default.ReportsPath, reportFile);

            // The file check comes before any report object is created, so the early return leaves
            // nothing to release.
            if (!File.Exists(path))
            {
                new CustomLibrary.Controls.Dialogs.MessageDialogV2("Error al imprimir", $"No se encontró el reporte [{reportFile}].").ShowDialog();
                return;
            }

            // The cashbox paper size is used only when it is positive; a zero or negative width
            // falls back to 1397, and the height below falls back to 8500 in the same way.
            int paperWidth = AppRepository.cashbox.PaperWidth > 0 && AppRepository.cashbox.PaperWidth > 0 ?
                + AppRepository.cashbox.PaperWidth : 1397;

            int paperHeight = AppRepository.cashbox.PaperHeight > 0 && AppRepository.cashbox.PaperHeight > 0 ?
                + AppRepository.cashbox.PaperHeight : 8500;

            // This PrintDocument is never printed; it is only used to read a printer name, and a
            // new PrinterSettings starts on the system default printer. The custom paper size set
            // on it stays on these settings and is not handed to the report.
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

            pd.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            pd.PrinterSettings.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Custom", paperWidth, paperHeight);

            // The report is loaded and filled before its print options are set, so the options
            // below apply to the loaded template.
            ReportDocument objRep = SetReportDocument(path, invoice);

            // The margins are read, set to zero and then written back with ApplyPageMargins, which
            // is the call that puts them on the report.
            PageMargins margins = objRep.PrintOptions.PageMargins;

            margins.bottomMargin = 0;
            margins.leftMargin = 0;
            margins.rightMargin = 0;
            margins.topMargin = 0;

            objRep.PrintOptions.ApplyPageMargins(margins);
            objRep.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;

            // If setting the paper size throws, the exception is logged as an error and printing
            // goes on with the size the report already had.
            try
            {
                objRep.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.DefaultPaperSize;
            }
            catch (Exception ex)
            {
                new LogHelper("Error al imprimir el apartado", ex, LogHelper.LogType.Error);
            }

            // Each call prints one uncollated copy; a copies value of zero or less skips the loop,
            // so the report is built and released without printing anything.
            for (int i = 1; i <= copies; i++)
            {
                objRep.PrintToPrinter(1, false, 0, 0);
            }

            // The report is released after the last copy is sent.
            objRep.Dispose();
            objRep.Close();
        }

        /// <summary>
        /// Follows the same steps as the invoice overload; the only difference is that it fills the
        /// report from a stored layaway record through the matching SetReportDocument overload.
        /// </summary>
        public void Print(Entities.POS.Layaway layaway, int copies)
        {
            string reportFile = "inv_r_express_dev_apartado.rpt";
            string path = Path.Combine(CustomLibrary.Properties.Settings.Default.ReportsPath, reportFile);

            if (!File.Exists(path))
            {
                new CustomLibrary.Controls.Dialogs.MessageDialogV2("Error al imprimir", $"No se encontró el reporte [{reportFile}].").ShowDialog();
                return;
            }

            int paperWidth = AppRepository.cashbox.PaperWidth > 0 && AppRepository.cashbox.PaperWidth > 0 ?
                + AppRepository.cashbox.PaperWidth : 1397;

            int paperHeight = AppRepository.cashbox.PaperHeight > 0 && AppRepository.cashbox.PaperHeight > 0 ?
                + AppRepository.cashbox.PaperHeight : 8500;

            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);

            pd.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            pd.PrinterSettings.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Custom", paperWidth, paperHeight);

            // The Layaway overload leaves the cashbox and fiscal number fields blank.
            ReportDocument objRep = SetReportDocument(path, layaway);

            PageMargins margins = objRep.PrintOptions.PageMargins;

            margins.bottomMargin = 0;
            margins.leftMargin = 0;
            margins.rightMargin = 0;
            margins.topMargin = 0;

            objRep.PrintOptions.ApplyPageMargins(margins);
            objRep.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;

            try
            {
                objRep.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.DefaultPaperSize;
            }
            catch (Exception ex)
            {
                new LogHelper("Error al imprimir el apartado", ex, LogHelper.LogType.Error);
            }

            // One uncollated copy is printed per iteration; a copies value of zero or less prints
            // nothing.
            for (int i = 1; i <= copies; i++)
            {
                objRep.PrintToPrinter(1, false, 0, 0);
            }

            objRep.Dispose();
            objRep.Close();
        }

        /// <summary>
        /// Loads the template, binds invoice.Details as the single table named InvoiceDetail and
        /// then sets each formula field. Every text value is wrapped in double quotes so the
        /// formula evaluates to a string literal, and fields this receipt does not use get an empty
        /// literal.
        /// </summary>
        private ReportDocument SetReportDocument(string path, Entities.POS.InvoiceHeaderTemporary invoice)
        {
            ReportDocument report = new ReportDocument();

            report.Load(path);
            report.Refresh();

            DataSet ds = new DataSet();
            // The detail lines become the only table in the DataSet, so Tables[0] is that table.
            ds.Tables.Add(Utils.ToDataTable(invoice.Details, "InvoiceDetail"));
            report.SetDataSource(ds.Tables[0]);

            // Company and cost center values are read from AppRepository at call time.
            PrintUtils.SetFormulaField(report, "X_NOMCIA", "\"" + AppRepository.company.Name + "\"");
            PrintUtils.SetFormulaField(report, "X_DIRCIA", "\"" + AppRepository.company.Address + "\"");
            PrintUtils.SetFormulaField(report, "X_TELCIA", "\"" + AppRepository.company.Phones + "\"");
            PrintUtils.SetFormulaField(report, "XNUMCEN", "\"" + AppRepository.costCenter.CostCenterCode + "\"");
            PrintUtils.SetFormulaField(report, "XNOMCEN", "\"" + AppRepository.costCenter.Description + "\"");
            PrintUtils.SetFormulaField(report, "XDIRCEN", "\"" + AppRepository.costCenter.Address + "\"");
            PrintUtils.SetFormulaField(report, "XDIRC", "\"" + AppRepository.costCenter.Address + "\"");
            PrintUtils.SetFormulaField(report, "XTELCEN", "\"" + AppRepository.costCenter.Phones + "\"");
            PrintUtils.SetFormulaField(report, "XTELC", "\"" + AppRepository.costCenter.Phones + "\"");
            PrintUtils.SetFormulaField(report, "X_RNCCIA", "\"" + AppRepository.company.Rnc + "\"");
            PrintUtils.SetFormulaField(report, "XTIPF", "\"\"");
            PrintUtils.SetFormulaField(report, "XTIPF_LABEL", "\"Apartado de mercancía\"");
            // The transaction id and code come from the attached layaway, while the date, cashbox
            // and fiscal number come from the invoice; the date is printed in dd-MM-yyyy form.
            PrintUtils.SetFormulaField(report, "XID_TRANSACCION", "\"" + invoice.Layaway.LayawayId.ToString() + "\"");
            PrintUtils.SetFormulaField(report, "VCODIGO", "\"" + invoice.Layaway.LayawayCode + "\"");
            PrintUtils.SetFormulaField(report, "XFECC", "\"" + invoice.Date.ToString("dd-MM-yyyy") + "\"");
            PrintUtils.SetFormulaField(report, "XCAJA", "\"" + invoice.CashboxCode + "\"");
            PrintUtils.SetFormulaField(report, "XNUMC", "\"" + invoice.NCF + "\"");

            // The seller's name is printed only when both the seller code and the seller name are
            // non-empty. Otherwise the logged-in user's name is printed, even when a seller code
            // alone is present.
            string seller = invoice.SellerCode != null && invoice.SellerCode.Length > 0 && invoice.SellerName != null && invoice.SellerName.Length > 0 ?
                invoice.SellerName : AppRepository.user.Name;

            // A null, empty or whitespace customer code prints the name alone. Otherwise the
            // untrimmed code is put in brackets before the name: code "C01" with name "Store"
            // gives "[C01] Store".
            string customer = string.IsNullOrEmpty(invoice.Layaway.Customer.CustomerCode?.Trim()) ? invoice.Layaway.Customer.Name :
                $"[{invoice.Layaway.Customer.CustomerCode}] {invoice.Layaway.Customer.Name}";

            PrintUtils.SetFormulaField(report, "XCODC", "\"" + invoice.Layaway.Customer.CustomerCode + "\"");
            PrintUtils.SetFormulaField(report, "XNOMC", "\"" + invoice.Layaway.Customer.Name + "\"");
            PrintUtils.SetFormulaField(report, "XFULLNAME", "\"" + customer + "\"");
            PrintUtils.SetFormulaField(report, "XVEND", "\"" + seller + "\"");
            PrintUtils.SetFormulaField(report, "XATEN", "\"" + AppRepository.cashier.Name + "\"");
            PrintUtils.SetFormulaField(report, "XCOND", "\"" + invoice.Layaway.Customer.CreditConditions.ToString() + "\"");
            // The item count uses group separators from the current culture, so 1200 gives "1,200"
            // under comma grouping. Amounts below use "#,0.00", so 1234.5 gives "1,234.50".
            PrintUtils.SetFormulaField(report, "XITEMSCOUNT", "\"" + invoice.Details.Count.ToString("#,0.##") + "\"");
            PrintUtils.SetFormulaField(report, "XSUBTOTAL", "\"" + invoice.GrossAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "XDESCU", "\"" + invoice.DiscountAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "XITBIS", "\"" + invoice.TaxAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "XANTICIPOS", "\"" + invoice.Layaway.AdvancePaymentAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "TOTALFACT", "\"" + invoice.Amount.ToString("#,0.00") + "\"");
            // The pending balance is the invoice total minus the layaway's advance payment:
            // 1500.00 − 400.00 gives "1,100.00".
            PrintUtils.SetFormulaField(report, "XTOTALPENDIENTE", "\"" + (invoice.Amount - invoice.Layaway.AdvancePaymentAmount).ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "VEFECTIVO", "\"\"");
            PrintUtils.SetFormulaField(report, "VCHEQUE", "\"\"");
            PrintUtils.SetFormulaField(report, "VBONOS", "\"\"");

            // Converts only when the functional and country currency codes differ; when they are
            // the same currency the value is 0, so TOTAL_PAIS shows "0.00".
            decimal countryAmount = AppRepository.functionalCurrency.CurrencyCode != AppRepository.countryCurrency.CurrencyCode ?
                CurrencyRepository.CurrencyConverter(invoice.Amount, AppRepository.functionalCurrency, AppRepository.countryCurrency) : 0;

            PrintUtils.SetFormulaField(report, "TOTAL_PAIS", "\"" + countryAmount.ToString("#,0.00") + "\"");

            // Trim is called on each currency's Symbol and ShortDescription, so these must not be
            // null.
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
            // Only the first two notes carry values; the other note fields are set blank.
            PrintUtils.SetFormulaField(report, "X_NOTA1", "\"" + invoice.Layaway.NoteOne + "\"");
            PrintUtils.SetFormulaField(report, "X_NOTA2", "\"" + invoice.Layaway.NoteTwo + "\"");
            PrintUtils.SetFormulaField(report, "X_NOTA3", "\"\"");
            PrintUtils.SetFormulaField(report, "X_NOTA4", "\"\"");
            PrintUtils.SetFormulaField(report, "X_NOTA7", "\"\"");
            PrintUtils.SetFormulaField(report, "X_NOTA8", "\"\"");
            PrintUtils.SetFormulaField(report, "X_POLITICAS", "\"" + AppRepository.companySettings.LayawayPolicy + "\"");
            PrintUtils.SetFormulaField(report, "X_POLITICAS_TITULO", "\"Políticas de apartados\"");

            // The report is refreshed once the data source and formulas are in place and is
            // returned open; the calling Print method prints it and releases it.
            report.Refresh();

            return report;
        }

        /// <summary>
        /// Fills the same fields from a stored Layaway. Customer code, name and conditions are read
        /// straight from the layaway instead of from a Customer object.
        /// </summary>
        private ReportDocument SetReportDocument(string path, Entities.POS.Layaway layaway)
        {
            ReportDocument report = new ReportDocument();

            report.Load(path);
            report.Refresh();

            DataSet ds = new DataSet();
            ds.Tables.Add(Utils.ToDataTable(layaway.Details, "InvoiceDetail"));
            report.SetDataSource(ds.Tables[0]);

            PrintUtils.SetFormulaField(report, "X_NOMCIA", "\"" + AppRepository.company.Name + "\"");
            PrintUtils.SetFormulaField(report, "X_DIRCIA", "\"" + AppRepository.company.Address + "\"");
            PrintUtils.SetFormulaField(report, "X_TELCIA", "\"" + AppRepository.company.Phones + "\"");
            PrintUtils.SetFormulaField(report, "XNUMCEN", "\"" + AppRepository.costCenter.CostCenterCode + "\"");
            PrintUtils.SetFormulaField(report, "XNOMCEN", "\"" + AppRepository.costCenter.Description + "\"");
            PrintUtils.SetFormulaField(report, "XDIRCEN", "\"" + AppRepository.costCenter.Address + "\"");
            PrintUtils.SetFormulaField(report, "XDIRC", "\"" + AppRepository.costCenter.Address + "\"");
            PrintUtils.SetFormulaField(report, "XTELCEN", "\"" + AppRepository.costCenter.Phones + "\"");
            PrintUtils.SetFormulaField(report, "XTELC", "\"" + AppRepository.costCenter.Phones + "\"");
            PrintUtils.SetFormulaField(report, "X_RNCCIA", "\"" + AppRepository.company.Rnc + "\"");
            PrintUtils.SetFormulaField(report, "XTIPF", "\"\"");
            PrintUtils.SetFormulaField(report, "XTIPF_LABEL", "\"Apartado de mercancía\"");
            PrintUtils.SetFormulaField(report, "XID_TRANSACCION", "\"" + layaway.LayawayId.ToString() + "\"");
            PrintUtils.SetFormulaField(report, "VCODIGO", "\"" + layaway.LayawayCode + "\"");
            PrintUtils.SetFormulaField(report, "XFECC", "\"" + layaway.Date.ToString("dd-MM-yyyy") + "\"");
            // This overload has no cashbox code or fiscal number to print, so both fields are left
            // blank.
            PrintUtils.SetFormulaField(report, "XCAJA", "\"\"");
            PrintUtils.SetFormulaField(report, "XNUMC", "\"\"");

            // Unlike the invoice overload, this prints the seller code itself when it is
            // non-empty, and falls back to the logged-in user's name otherwise.
            string seller = !string.IsNullOrEmpty(layaway.SellerCode) ? layaway.SellerCode : AppRepository.user.Name;

            string customer = string.IsNullOrEmpty(layaway.CustomerCode?.Trim()) ? layaway.CustomerName :
                $"[{layaway.CustomerCode}] {layaway.CustomerName}";

            PrintUtils.SetFormulaField(report, "XCODC", "\"" + layaway.CustomerCode + "\"");
            PrintUtils.SetFormulaField(report, "XNOMC", "\"" + layaway.CustomerName + "\"");
            PrintUtils.SetFormulaField(report, "XFULLNAME", "\"" + customer + "\"");
            PrintUtils.SetFormulaField(report, "XVEND", "\"" + seller + "\"");
            PrintUtils.SetFormulaField(report, "XATEN", "\"" + AppRepository.cashier.Name + "\"");
            PrintUtils.SetFormulaField(report, "XCOND", "\"" + layaway.Conditions.ToString() + "\"");
            PrintUtils.SetFormulaField(report, "XITEMSCOUNT", "\"" + layaway.Details.Count.ToString("#,0.##") + "\"");
            PrintUtils.SetFormulaField(report, "XSUBTOTAL", "\"" + layaway.GrossAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "XDESCU", "\"" + layaway.DiscountAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "XITBIS", "\"" + layaway.TaxAmount.ToString("#,0.00") + "\"");
            // AppliedAmount stands in for the advance payment in both the advances field and the
            // pending balance: an amount of 800.00 with 200.00 applied gives "600.00".
            PrintUtils.SetFormulaField(report, "XANTICIPOS", "\"" + layaway.AppliedAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "TOTALFACT", "\"" + layaway.Amount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "XTOTALPENDIENTE", "\"" + (layaway.Amount - layaway.AppliedAmount).ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(report, "VEFECTIVO", "\"\"");
            PrintUtils.SetFormulaField(report, "VCHEQUE", "\"\"");
            PrintUtils.SetFormulaField(report, "VBONOS", "\"\"");

            // The same rule applies to layaway.Amount: it is converted only when the two currency
            // codes differ, otherwise 0 is used.
            decimal countryAmount = AppRepository.functionalCurrency.CurrencyCode != AppRepository.countryCurrency.CurrencyCode ?
                CurrencyRepository.CurrencyConverter(layaway.Amount, AppRepository.functionalCurrency, AppRepository.countryCurrency) : 0;

            PrintUtils.SetFormulaField(report, "TOTAL_PAIS", "\"" + countryAmount.ToString("#,0.00") + "\"");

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
            PrintUtils.SetFormulaField(report, "X_NOTA1", "\"" + layaway.NoteOne + "\"");
            PrintUtils.SetFormulaField(report, "X_NOTA2", "\"" + layaway.NoteTwo + "\"");
            PrintUtils.SetFormulaField(report, "X_NOTA3", "\"\"");
            PrintUtils.SetFormulaField(report, "X_NOTA4", "\"\"");
            PrintUtils.SetFormulaField(report, "X_NOTA7", "\"\"");
            PrintUtils.SetFormulaField(report, "X_NOTA8", "\"\"");
            PrintUtils.SetFormulaField(report, "X_POLITICAS", "\"" + AppRepository.companySettings.LayawayPolicy + "\"");
            PrintUtils.SetFormulaField(report, "X_POLITICAS_TITULO", "\"Políticas de apartados\"");

            // The report is returned open and filled; the Layaway Print overload prints it and
            // releases it.
            report.Refresh();

            return report;
        }
    }
}
