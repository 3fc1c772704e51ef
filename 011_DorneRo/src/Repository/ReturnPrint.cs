/*
 * Prints a return receipt and, for returns of invoice type 1 that carry a credit note, a second
 * credit note document. Each document is a Crystal Reports .rpt file loaded from the configured
 * reports folder, filled with detail rows and a long list of quoted formula fields, and then sent
 * to the printer. Print stores the return in a field first, and every other method reads it from
 * there, so they only work after Print has run. Company, cost center, cashbox, user, cashier,
 * currency and settings values are static members reached through the AppRepository static import.
 */
using BusinessLayer.Repositories.POS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Entities;
using Entities.POS;
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using Utilities;
using static BusinessLayer.Repositories.POS.AppRepository;
using PaperSize = CrystalDecisions.Shared.PaperSize;

namespace DorneRo.Repository
{
	/// <summary>
	/// Holds one return at a time in an instance field, so a second Print call on the same instance
	/// replaces the return that every private method reads.
	/// </summary>
	public class ReturnPrint
	{
		/// <summary>
		/// Set by Print and read by every other method; it stays null until Print runs.
		/// </summary>
		private InvoiceReturn invoiceReturn;

		/// <summary>
		/// Prints the receipt first, then the credit note if its condition holds. A missing receipt
		/// report only makes PrintReturn return early, so the credit note is still attempted.
		/// </summary>
		public void Print(InvoiceReturn invoiceReturn)
		{
			this.invoiceReturn = invoiceReturn;

			PrintReturn();

			// For example, InvoiceType 1 with a CreditNote attached prints two documents, while
			// InvoiceType 0, or 1 with CreditNote null, prints only the receipt.
			if (invoiceReturn.InvoiceType == 1 && invoiceReturn.CreditNote != null)
				PrintCreditNote();
		}

		/// <summary>
		/// Prints the return receipt with the report chosen by the cashbox print format, then any
		/// vouchers attached to the return.
		/// </summary>
		private void PrintReturn()
		{
			// The report name is the cashbox PrintFormat plus .RPT, so a format named Ticket
			// resolves to Ticket.RPT under the ReportsPath setting.
			string report = cashbox.PrintFormat + ".RPT";
			string path = Path.Combine(CustomLibrary.Properties.Settings.Default.ReportsPath, report);

			// When the file is absent the user sees an alert naming the report and nothing prints.
			// The vouchers below are skipped too, because the method returns before reaching them.
			if (!File.Exists(path))
			{
				CustomLibrary.Controls.Dialogs.MessageDialogV2 dialog = new CustomLibrary.Controls.Dialogs.MessageDialogV2("Error al imprimir", "No se encontró el reporte [" + report + "].", CustomLibrary.Controls.Dialogs.DialogType.Alert);
				dialog.ShowDialog();
				return;
			}

			// The cashbox paper size is used only when it is positive. A zero or negative value
			// falls back to the fixed defaults, so PaperWidth 0 gives 1397.
			int paperWidth = cashbox.PaperWidth > 0 && cashbox.PaperWidth > 0 ? cashbox.PaperWidth : 1397;
			int paperHeight = cashbox.PaperHeight > 0 && cashbox.PaperHeight > 0 ? cashbox.PaperHeight : 8500;
			// This PrintDocument is never printed itself; it carries the zero margins and custom
			// paper size and supplies the printer name that the report uses.
			PrintDocument printDocument = new PrintDocument();
			printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
			printDocument.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
			printDocument.PrinterSettings.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Custom", paperWidth, paperHeight);

			ReportDocument reportDocument = SetReportDocumentReturn(path);
			// The margins are read from the report, set to zero, and written back with
			// ApplyPageMargins.
			PageMargins margins = reportDocument.PrintOptions.PageMargins;
			margins.bottomMargin = 0;
			margins.leftMargin = 0;
			margins.rightMargin = 0;
			margins.topMargin = 0;
			reportDocument.PrintOptions.ApplyPageMargins(margins);
			// A newly created PrintDocument reports the system default printer, so output goes
			// there.
			reportDocument.PrintOptions.PrinterName = printDocument.PrinterSettings.PrinterName;
			// If setting the paper size throws, the exception is passed to LogHelper and printing
			// continues with the report's existing paper size.
			try
			{
				reportDocument.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
			}
			catch (Exception ex)
			{
				var log = new LogHelper("Error al imprimir la devolución", ex);
			}
			{
				// The copy count depends on the invoice type and on whether any card amount was
				// paid. Each loop pass prints one uncollated copy of all pages (0, 0), so a count
				// of zero or less prints nothing.
				int copies = PrinterRepository.GetPrintCopies(Convert.ToInt32(invoiceReturn.InvoiceType), invoiceReturn.CardAmount > 0);
				for (int i = 1; i <= copies; i++)
					reportDocument.PrintToPrinter(1, false, 0, 0);
			};
			reportDocument.Dispose();
			reportDocument.Close();

			// Vouchers print as separate documents after the receipt, using the same invoice type
			// and card flag that set the copy count.
			if (invoiceReturn.Vouchers.Count > 0)
			{
				PrintUtils.PrintInvoiceVouchers(invoiceReturn.Vouchers, invoiceReturn.InvoiceType, invoiceReturn.CardAmount > 0);
			}
		}

		/// <summary>
		/// Prints the credit note from a fixed report file, with the same page setup, copy count
		/// and release steps as PrintReturn but no voucher step. It runs only when CreditNote is
		/// set, which SetReportDocumentCreditNote relies on.
		/// </summary>
		private void PrintCreditNote()
		{
			// Unlike the receipt, this file name does not depend on the cashbox print format.
			string report = "inv_r_express_dev_nota_credito.rpt";
			string path = Path.Combine(CustomLibrary.Properties.Settings.Default.ReportsPath, report);

			// A missing file shows the same alert and skips only the credit note; the receipt has
			// already printed by this point.
			if (!File.Exists(path))
			{
				CustomLibrary.Controls.Dialogs.MessageDialogV2 dialog = new CustomLibrary.Controls.Dialogs.MessageDialogV2("Error al imprimir", "No se encontró el reporte [" + report + "].", CustomLibrary.Controls.Dialogs.DialogType.Alert);
				dialog.ShowDialog();
				return;
			}

			int paperWidth = cashbox.PaperWidth > 0 && cashbox.PaperWidth > 0 ? cashbox.PaperWidth : 1397;
			int paperHeight = cashbox.PaperHeight > 0 && cashbox.PaperHeight > 0 ? cashbox.PaperHeight : 8500;
			PrintDocument printDocument = new PrintDocument();
			printDocument.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
			printDocument.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
			printDocument.PrinterSettings.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Custom", paperWidth, paperHeight);

			ReportDocument reportDocument = SetReportDocumentCreditNote(path);
			PageMargins margins = reportDocument.PrintOptions.PageMargins;
			margins.bottomMargin = 0;
			margins.leftMargin = 0;
			margins.rightMargin = 0;
			margins.topMargin = 0;
			reportDocument.PrintOptions.ApplyPageMargins(margins);
			reportDocument.PrintOptions.PrinterName = printDocument.PrinterSettings.PrinterName;
			try
			{
				reportDocument.PrintOptions.PaperSize = PaperSize.DefaultPaperSize;
			}
			catch (Exception ex)
			{
				var log = new LogHelper("Error al imprimir la nota de crédito", ex);
			}
			{
				// The copy count comes from the return's invoice type and card amount rather than
				// from the credit note, so both documents get the same number of copies.
				int copies = PrinterRepository.GetPrintCopies(Convert.ToInt32(invoiceReturn.InvoiceType), invoiceReturn.CardAmount > 0);
				for (int i = 1; i <= copies; i++)
					reportDocument.PrintToPrinter(1, false, 0, 0);
			};
			reportDocument.Dispose();
			reportDocument.Close();
		}

		/// <summary>
		/// Loads the return report and binds the detail rows that have a positive quantity. It then
		/// fills the formula fields from the return and the shared static values, wrapping each
		/// string value in double quotes so the report reads it as a string literal.
		/// </summary>
		private ReportDocument SetReportDocumentReturn(string path)
		{
			ReportDocument report = new ReportDocument();
			report.Load(path);
			report.Refresh();

			// Lines with zero or negative quantity are dropped. For example, quantities 2, 0 and 1
			// give two rows here and an items count of 2 further down.
			var detailsWithQty = invoiceReturn.Details.Where(d => d.Quantity > 0).ToList();
			DataTable dt = Utils.ToDataTable<InvoiceReturnDetail>(detailsWithQty, "InvoiceDetail");
			// The byte[] QR column is added to every row, but only the extra row built below fills
			// it.
			dt.Columns.Add("EncfUrlQrCode", typeof(byte[]));

			// For an electronic NCF with a URL, the QR image travels as one extra row marked with
			// Reference set to EncfUrlQrCode; its other columns keep their defaults.
			if (invoiceReturn.IsEncf() && !string.IsNullOrEmpty(invoiceReturn.EncfUrl))
			{
				DataRow row = dt.NewRow();
				var qr = QRUtils.GenerateQRCode(invoiceReturn.EncfUrl);
				row["EncfUrlQrCode"] = QRUtils.BitmapToByteArray(qr);
				row["Reference"] = "EncfUrlQrCode";
				dt.Rows.Add(row);
			}

			DataSet ds = new DataSet();
			ds.Tables.Add(dt);
			// The table goes into a DataSet and the report is bound to that table.
			report.SetDataSource(ds.Tables[0]);

			// Company and cost center data. The cost center address and phones each feed two
			// differently named fields.
			PrintUtils.SetFormulaField(report, "X_NOMCIA", "\"" + company.Name + "\"");
			PrintUtils.SetFormulaField(report, "X_DIRCIA", "\"" + company.Address + "\"");
			PrintUtils.SetFormulaField(report, "X_TELCIA", "\"" + company.Phones + "\"");
			PrintUtils.SetFormulaField(report, "XNUMCEN", "\"" + costCenter.CostCenterCode + "\"");
			PrintUtils.SetFormulaField(report, "XNOMCEN", "\"" + costCenter.Description + "\"");
			PrintUtils.SetFormulaField(report, "XDIRCEN", "\"" + costCenter.Address + "\"");
			PrintUtils.SetFormulaField(report, "XDIRC", "\"" + costCenter.Address + "\"");
			PrintUtils.SetFormulaField(report, "XTELCEN", "\"" + costCenter.Phones + "\"");
			PrintUtils.SetFormulaField(report, "XTELC", "\"" + costCenter.Phones + "\"");
			PrintUtils.SetFormulaField(report, "X_RNCCIA", "\"" + company.Rnc + "\"");
			// InvoiceType 1 gives Devolución a crédito and any other type gives Devolución de
			// contado. A cashbox ReturnsAffect of 2 overrides both with Bono por devolución.
			string invoiceTypeMessage = invoiceReturn.InvoiceType == 1 ? "Devolución a crédito" : "Devolución de contado";
			if (cashbox.ReturnsAffect == 2)
				invoiceTypeMessage = "Bono por devolución";
			// XTIPF carries the raw ReturnsAffect number, while the label fields below carry the
			// chosen text.
			PrintUtils.SetFormulaField(report, "XTIPF", "\"" + cashbox.ReturnsAffect.ToString() + "\"");
			PrintUtils.SetFormulaField(report, "XTIPF_LABEL", "\"" + invoiceTypeMessage + "\"");
			PrintUtils.SetFormulaField(report, "XTIPONCF_MENSAJE", "\"" + invoiceTypeMessage + "\"");
			PrintUtils.SetFormulaField(report, "XID_TRANSACCION", "\"" + invoiceReturn.ReturnId.ToString() + "\"");
			PrintUtils.SetFormulaField(report, "XDEV", "\"" + invoiceReturn.ReturnCode + "\"");
			PrintUtils.SetFormulaField(report, "FACTURA", "\"" + invoiceReturn.InvoiceCode + "\"");
			PrintUtils.SetFormulaField(report, "XFACT", "\"" + invoiceReturn.InvoiceCode + "\"");
			PrintUtils.SetFormulaField(report, "XFECC", "\"" + invoiceReturn.Date.ToString("dd-MM-yyyy") + "\"");
			PrintUtils.SetFormulaField(report, "XCAJA", "\"" + invoiceReturn.CashboxCode + "\"");
			PrintUtils.SetFormulaField(report, "XNUMC", "\"" + invoiceReturn.NCF + "\"");
			// The seller name prints only when both the seller code and the seller name are
			// non-empty; otherwise the current user's name is used. A code with an empty name
			// therefore still falls back to the user.
			string sellerName = invoiceReturn.SellerCode != null && invoiceReturn.SellerCode.Length > 0 && invoiceReturn.SellerName != null && invoiceReturn.SellerName.Length > 0 ? invoiceReturn.SellerName : user.Name;
			// When the customer code is null, empty or whitespace, only the customer name is
			// shown. Otherwise the code is bracketed in front, so code 15 with name Store gives
			// [15] Store.
			string fullName = string.IsNullOrEmpty(invoiceReturn.CustomerCode?.Trim()) ? invoiceReturn.CustomerName : "[" + invoiceReturn.CustomerCode + "] " + invoiceReturn.CustomerName;
			PrintUtils.SetFormulaField(report, "XCODC", "\"" + invoiceReturn.CustomerCode + "\"");
			PrintUtils.SetFormulaField(report, "XNOMC", "\"" + invoiceReturn.CustomerName + "\"");
			PrintUtils.SetFormulaField(report, "XFULLNAME", "\"" + fullName + "\"");
			PrintUtils.SetFormulaField(report, "XVEND", "\"" + sellerName + "\"");
			PrintUtils.SetFormulaField(report, "XATEN", "\"" + cashier.Name + "\"");
			// Counts only the filtered lines with positive quantity, not every detail.
			PrintUtils.SetFormulaField(report, "XITEMSCOUNT", "\"" + detailsWithQty.Count.ToString("#,0.##") + "\"");
			// The #,0.00 format adds group separators and two decimals under the current culture,
			// so 1234.5 becomes 1,234.50 with an en-US culture.
			PrintUtils.SetFormulaField(report, "XSUBTOTAL", "\"" + invoiceReturn.GrossAmount.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "XDESCU", "\"" + invoiceReturn.DiscountAmount.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "XITBIS", "\"" + invoiceReturn.TaxAmount.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "XANTICIPOS", "\"" + invoiceReturn.DocumentsAmount.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "TOTALFACT", "\"" + invoiceReturn.Amount.ToString("#,0.00") + "\"");
			// Payment, change and bonus-document fields are sent as empty strings on a return.
			PrintUtils.SetFormulaField(report, "VEFECTIVO", "\"\"");
			PrintUtils.SetFormulaField(report, "VCHEQUE", "\"\"");
			PrintUtils.SetFormulaField(report, "VBONOS", "\"\"");
			// TOTAL_PAIS is 0 when the return is already in the country currency; otherwise the
			// return amount is converted into the country currency.
			decimal countryCurrencyAmount = invoiceReturn.Currency.CurrencyCode == countryCurrency.CurrencyCode ? 0 : CurrencyRepository.CurrencyConverter(invoiceReturn.Amount, invoiceReturn.Currency, countryCurrency);
			PrintUtils.SetFormulaField(report, "TOTAL_PAIS", "\"" + countryCurrencyAmount.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FACTURA", "\"" + invoiceReturn.Currency.Symbol.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FACTURA_DESC", "\"" + invoiceReturn.Currency.ShortDescription.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FACTURA_TASA", "\"" + invoiceReturn.Currency.Rate.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FUNCIONAL", "\"" + functionalCurrency.Symbol.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FUNCIONAL_DESC", "\"" + functionalCurrency.ShortDescription.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FUNCIONAL_TASA", "\"" + functionalCurrency.Rate.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_PAIS", "\"" + countryCurrency.Symbol.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_PAIS_DESC", "\"" + countryCurrency.ShortDescription.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_PAIS_TASA", "\"" + countryCurrency.Rate.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "VDEVUELTA", "\"\"");
			PrintUtils.SetFormulaField(report, "descuento", "\"\"");
			// The ticket count is set only when ticket settings exist, are activated, generate
			// tickets at the POS, and the return has tickets. Otherwise BOLETAS_ACTIVADO is set to
			// 0 and XCANT_BOLETAS is left unset.
			if (ticketsSettings != null && ticketsSettings.Activated && ticketsSettings.GenerateTicketsPos && invoiceReturn.TicketsCount > 0)
			{
				PrintUtils.SetFormulaField(report, "XCANT_BOLETAS", "\"" + invoiceReturn.TicketsCount.ToString() + "\"");
			}
			else
			{
				PrintUtils.SetFormulaField(report, "BOLETAS_ACTIVADO", "\"0\"");
			}
			PrintUtils.SetFormulaField(report, "XDOCBONO", "\"\"");
			PrintUtils.SetFormulaField(report, "XMONTOBONO", "\"\"");
			PrintUtils.SetFormulaField(report, "XCONSUMOBONO", "\"\"");
			PrintUtils.SetFormulaField(report, "XBALANCEBONO", "\"\"");
			PrintUtils.SetFormulaField(report, "X_NOTA1", "\"" + invoiceReturn.NoteOne + "\"");
			PrintUtils.SetFormulaField(report, "X_NOTA2", "\"" + invoiceReturn.NoteTwo + "\"");
			PrintUtils.SetFormulaField(report, "X_NOTA3", "\"\"");
			PrintUtils.SetFormulaField(report, "X_NOTA4", "\"\"");
			PrintUtils.SetFormulaField(report, "X_NOTA7", "\"\"");
			PrintUtils.SetFormulaField(report, "X_NOTA8", "\"\"");
			// The return policy text is printed under a fixed title.
			PrintUtils.SetFormulaField(report, "X_POLITICAS", "\"" + companySettings.ReturnPolicy + "\"");
			PrintUtils.SetFormulaField(report, "X_POLITICAS_TITULO", "\"Políticas de cambios y reclamaciones\"");
			PrintUtils.SetFormulaField(report, "VPTOS_GENERADOS", "\"" + invoiceReturn.InvoiceEarnedPoints.ToString() + "\"");
			PrintUtils.SetFormulaField(report, "VPUNTOS_ACUMULADOS", "\"" + invoiceReturn.AccumulatedPoints.ToString() + "\"");
			PrintUtils.SetFormulaField(report, "VBALANCE_BONOS", "\"" + invoiceReturn.AvailableBonus.ToString() + "\"");
			// The tax breakdown text is built from the shared tax classifications and trimmed when
			// it is placed in VDETALLE_IMPUESTO.
			string invoiceTaxDetails = invoiceReturn.GetTaxDetails(taxClassifications);
			PrintUtils.SetFormulaField(report, "v_factura_reimpresa", "\"\"");
			PrintUtils.SetFormulaField(report, "XBOLETAS", "\"\"");
			PrintUtils.SetFormulaField(report, "XBALANCECLIENTE", "\"\"");
			PrintUtils.SetFormulaField(report, "VDETALLE_IMPUESTO", "\"" + invoiceTaxDetails.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "V_ITBIS_RETENIDO", "\"\"");
			PrintUtils.SetFormulaField(report, "TIPO COMPROBANTE FISCAL", "\"\"");
			PrintUtils.SetFormulaField(report, "XRAZON", "\"" + invoiceReturn.SocialReason + "\"");
			PrintUtils.SetFormulaField(report, "XRNCC", "\"" + invoiceReturn.Rnc + "\"");
			// The label gets the e- prefix when the trimmed NCF starts with an uppercase E. A null
			// NCF gives NCF: followed by nothing.
			string ncfLabel = invoiceReturn.NCF?.Trim().StartsWith("E") == true ? ("e-NCF: " + invoiceReturn.NCF) : ("NCF: " + invoiceReturn.NCF);
			PrintUtils.SetFormulaField(report, "X_NCF_LABEL", "\"" + ncfLabel + "\"");
			PrintUtils.SetFormulaField(report, "X_NCF_NUMBER", "\"" + invoiceReturn.NCF + "\"");
			PrintUtils.SetFormulaField(report, "XFISC", "\"" + invoiceReturn.NcfMessage + "\"");
			// NCF and e-NCF expiration dates print as day-month-year with no time.
			PrintUtils.SetFormulaField(report, "x_fechavencencf", "\"" + invoiceReturn.NCFExpirationDate.ToString("dd-MM-yyyy") + "\"");
			// The modified NCF is the NCF of the original invoice being returned.
			PrintUtils.SetFormulaField(report, "X_NCF_NUMBER_MOD", "\"" + invoiceReturn.InvoiceNcf + "\"");
			// The sign date keeps its time unless that time is exactly midnight, which is
			// stripped, so dd-MM-yyyy 00:00:00 prints as dd-MM-yyyy alone.
			string encfSignDate = invoiceReturn.EncfSignDate.ToString("dd-MM-yyyy HH:mm:ss").Replace(" 00:00:00", "");
			PrintUtils.SetFormulaField(report, "X_ENCF_NUMBER", "\"" + invoiceReturn.EncfNumber + "\"");
			PrintUtils.SetFormulaField(report, "X_ENCF_EXPIRATION_DATE", "\"" + invoiceReturn.EncfExpirationDate.ToString("dd-MM-yyyy") + "\"");
			PrintUtils.SetFormulaField(report, "X_ENCF_SECURITY_CODE", "\"" + invoiceReturn.EncfSecurityCode + "\"");
			PrintUtils.SetFormulaField(report, "X_ENCF_URL", "\"" + invoiceReturn.EncfUrl + "\"");
			PrintUtils.SetFormulaField(report, "X_ENCF_SIGN_DATE", "\"" + encfSignDate + "\"");
			// The report is refreshed once after loading and again after all fields are set, then
			// handed back for page setup and printing.
			report.Refresh();
			return report;
		}

		/// <summary>
		/// Builds the credit note report with the same field set as the return report. Rows come
		/// unfiltered from the credit note details, and the ID, code, date, discount, tax and total
		/// come from CreditNote. A collector replaces the seller, and the subtotal, tax detail and
		/// modified NCF are fixed or blank.
		/// </summary>
		private ReportDocument SetReportDocumentCreditNote(string path)
		{
			ReportDocument report = new ReportDocument();
			report.Load(path);
			report.Refresh();
			// Every credit note detail is bound with no quantity filter, in a table named
			// CreditNoteDetail.
			DataTable dt = Utils.ToDataTable<CreditNoteDetail>(invoiceReturn.CreditNote.Details, "CreditNoteDetail");
			dt.Columns.Add("EncfUrlQrCode", typeof(byte[]));

			// The QR row is marked through its InvoiceCode column rather than Reference.
			if (invoiceReturn.IsEncf() && !string.IsNullOrEmpty(invoiceReturn.EncfUrl))
			{
				DataRow row = dt.NewRow();
				var qr = QRUtils.GenerateQRCode(invoiceReturn.EncfUrl);
				row["EncfUrlQrCode"] = QRUtils.BitmapToByteArray(qr);
				row["InvoiceCode"] = "EncfUrlQrCode";
				dt.Rows.Add(row);
			}

			DataSet ds = new DataSet();
			ds.Tables.Add(dt);
			report.SetDataSource(ds.Tables[0]);

			PrintUtils.SetFormulaField(report, "X_NOMCIA", "\"" + company.Name + "\"");
			PrintUtils.SetFormulaField(report, "X_DIRCIA", "\"" + company.Address + "\"");
			PrintUtils.SetFormulaField(report, "X_TELCIA", "\"" + company.Phones + "\"");
			PrintUtils.SetFormulaField(report, "XNUMCEN", "\"" + costCenter.CostCenterCode + "\"");
			PrintUtils.SetFormulaField(report, "XNOMCEN", "\"" + costCenter.Description + "\"");
			PrintUtils.SetFormulaField(report, "XDIRCEN", "\"" + costCenter.Address + "\"");
			PrintUtils.SetFormulaField(report, "XDIRC", "\"" + costCenter.Address + "\"");
			PrintUtils.SetFormulaField(report, "XTELCEN", "\"" + costCenter.Phones + "\"");
			PrintUtils.SetFormulaField(report, "XTELC", "\"" + costCenter.Phones + "\"");
			PrintUtils.SetFormulaField(report, "X_RNCCIA", "\"" + company.Rnc + "\"");
			// Uses the trimmed NcfMessage when it has text; a null, empty or whitespace message
			// falls back to Nota de crédito.
			string invoiceTypeMessage = (invoiceReturn.NcfMessage?.Trim().Length > 0) ? invoiceReturn.NcfMessage?.Trim() : "Nota de crédito";
			PrintUtils.SetFormulaField(report, "XTIPF", "\"" + cashbox.ReturnsAffect.ToString() + "\"");
			PrintUtils.SetFormulaField(report, "XTIPF_LABEL", "\"" + invoiceTypeMessage + "\"");
			PrintUtils.SetFormulaField(report, "XTIPONCF_MENSAJE", "\"" + invoiceTypeMessage + "\"");
			// The transaction ID, document code and date identify the credit note, while the
			// invoice code, cashbox and NCF still come from the return.
			PrintUtils.SetFormulaField(report, "XID_TRANSACCION", "\"" + invoiceReturn.CreditNote.DocumentId.ToString() + "\"");
			PrintUtils.SetFormulaField(report, "XDEV", "\"" + invoiceReturn.CreditNote.DocumentCode + "\"");
			PrintUtils.SetFormulaField(report, "FACTURA", "\"" + invoiceReturn.InvoiceCode + "\"");
			PrintUtils.SetFormulaField(report, "XFACT", "\"" + invoiceReturn.InvoiceCode + "\"");
			PrintUtils.SetFormulaField(report, "XFECC", "\"" + invoiceReturn.CreditNote.DocumentDate.ToString("dd-MM-yyyy") + "\"");
			PrintUtils.SetFormulaField(report, "XCAJA", "\"" + invoiceReturn.CashboxCode + "\"");
			PrintUtils.SetFormulaField(report, "XNUMC", "\"" + invoiceReturn.NCF + "\"");
			// The collector name is used only when the collector code and collector name are both
			// non-empty; otherwise the current user's name is used.
			string collectorName = invoiceReturn.CreditNote.CollectorCode != null && invoiceReturn.CreditNote.CollectorCode.Length > 0 && invoiceReturn.CreditNote.CollectorName != null && invoiceReturn.CreditNote.CollectorName.Length > 0 ? invoiceReturn.CreditNote.CollectorName : user.Name;
			string fullName = string.IsNullOrEmpty(invoiceReturn.CustomerCode?.Trim()) ? invoiceReturn.CustomerName : "[" + invoiceReturn.CustomerCode + "] " + invoiceReturn.CustomerName;
			PrintUtils.SetFormulaField(report, "XCODC", "\"" + invoiceReturn.CustomerCode + "\"");
			PrintUtils.SetFormulaField(report, "XNOMC", "\"" + invoiceReturn.CustomerName + "\"");
			PrintUtils.SetFormulaField(report, "XFULLNAME", "\"" + fullName + "\"");
			// The seller field is blank; the person shown is the collector in XCOBRADOR.
			PrintUtils.SetFormulaField(report, "XVEND", "\"" + "\"");
			PrintUtils.SetFormulaField(report, "XCOBRADOR", "\"" + collectorName + "\"");
			PrintUtils.SetFormulaField(report, "XATEN", "\"" + cashier.Name + "\"");
			// The items count is the full number of credit note details.
			PrintUtils.SetFormulaField(report, "XITEMSCOUNT", "\"" + invoiceReturn.CreditNote.Details.Count.ToString("#,0.##") + "\"");
			// The subtotal is fixed at 0.00. The discount, tax and total come from the credit
			// note, while advances below still come from the return.
			PrintUtils.SetFormulaField(report, "XSUBTOTAL", "\"0.00\"");
			PrintUtils.SetFormulaField(report, "XDESCU", "\"" + invoiceReturn.CreditNote.Discount.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "XITBIS", "\"" + invoiceReturn.CreditNote.TaxAmount.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "XANTICIPOS", "\"" + invoiceReturn.DocumentsAmount.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "TOTALFACT", "\"" + invoiceReturn.CreditNote.Amount.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "VEFECTIVO", "\"\"");
			PrintUtils.SetFormulaField(report, "VCHEQUE", "\"\"");
			PrintUtils.SetFormulaField(report, "VBONOS", "\"\"");
			// This conversion uses the return's Amount and currency, not the credit note total
			// printed in TOTALFACT.
			decimal countryCurrencyAmount = invoiceReturn.Currency.CurrencyCode == countryCurrency.CurrencyCode ? 0 : CurrencyRepository.CurrencyConverter(invoiceReturn.Amount, invoiceReturn.Currency, countryCurrency);
			PrintUtils.SetFormulaField(report, "TOTAL_PAIS", "\"" + countryCurrencyAmount.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FACTURA", "\"" + invoiceReturn.Currency.Symbol.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FACTURA_DESC", "\"" + invoiceReturn.Currency.ShortDescription.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FACTURA_TASA", "\"" + invoiceReturn.Currency.Rate.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FUNCIONAL", "\"" + functionalCurrency.Symbol.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FUNCIONAL_DESC", "\"" + functionalCurrency.ShortDescription.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_FUNCIONAL_TASA", "\"" + functionalCurrency.Rate.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_PAIS", "\"" + countryCurrency.Symbol.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_PAIS_DESC", "\"" + countryCurrency.ShortDescription.Trim() + "\"");
			PrintUtils.SetFormulaField(report, "X_MONEDA_PAIS_TASA", "\"" + countryCurrency.Rate.ToString("#,0.00") + "\"");
			PrintUtils.SetFormulaField(report, "VDEVUELTA", "\"\"");
			PrintUtils.SetFormulaField(report, "descuento", "\"\"");
			if (ticketsSettings != null && ticketsSettings.Activated && ticketsSettings.GenerateTicketsPos && invoiceReturn.TicketsCount > 0)
			{
				PrintUtils.SetFormulaField(report, "XCANT_BOLETAS", "\"" + invoiceReturn.TicketsCount.ToString() + "\"");
			}
			else
			{
				PrintUtils.SetFormulaField(report, "BOLETAS_ACTIVADO", "\"0\"");
			}
			PrintUtils.SetFormulaField(report, "XDOCBONO", "\"\"");
			PrintUtils.SetFormulaField(report, "XMONTOBONO", "\"\"");
			PrintUtils.SetFormulaField(report, "XCONSUMOBONO", "\"\"");
			PrintUtils.SetFormulaField(report, "XBALANCEBONO", "\"\"");
			PrintUtils.SetFormulaField(report, "X_NOTA1", "\"" + invoiceReturn.NoteOne + "\"");
			PrintUtils.SetFormulaField(report, "X_NOTA2", "\"" + invoiceReturn.NoteTwo + "\"");
			PrintUtils.SetFormulaField(report, "X_NOTA3", "\"\"");
			PrintUtils.SetFormulaField(report, "X_NOTA4", "\"\"");
			PrintUtils.SetFormulaField(report, "X_NOTA7", "\"\"");
			PrintUtils.SetFormulaField(report, "X_NOTA8", "\"\"");
			// The credit note policy text and its title replace the return policy used on the
			// receipt.
			PrintUtils.SetFormulaField(report, "X_POLITICAS", "\"" + companySettings.CreditNotePolicy + "\"");
			PrintUtils.SetFormulaField(report, "X_POLITICAS_TITULO", "\"Políticas para notas de crédito\"");
			PrintUtils.SetFormulaField(report, "VPTOS_GENERADOS", "\"" + invoiceReturn.InvoiceEarnedPoints.ToString() + "\"");
			PrintUtils.SetFormulaField(report, "VPUNTOS_ACUMULADOS", "\"" + invoiceReturn.AccumulatedPoints.ToString() + "\"");
			PrintUtils.SetFormulaField(report, "VBALANCE_BONOS", "\"" + invoiceReturn.AvailableBonus.ToString() + "\"");
			invoiceReturn.GetTaxDetails(taxClassifications);
			PrintUtils.SetFormulaField(report, "v_factura_reimpresa", "\"\"");
			PrintUtils.SetFormulaField(report, "XBOLETAS", "\"\"");
			PrintUtils.SetFormulaField(report, "XBALANCECLIENTE", "\"\"");
			// The tax detail and the withheld tax field are blank on the credit note.
			PrintUtils.SetFormulaField(report, "VDETALLE_IMPUESTO", "\"\"");
			PrintUtils.SetFormulaField(report, "V_ITBIS_RETENIDO", "\"\"");
			PrintUtils.SetFormulaField(report, "TIPO COMPROBANTE FISCAL", "\"\"");
			PrintUtils.SetFormulaField(report, "XRAZON", "\"" + invoiceReturn.SocialReason + "\"");
			PrintUtils.SetFormulaField(report, "XRNCC", "\"" + invoiceReturn.Rnc + "\"");
			string ncfLabel = invoiceReturn.NCF?.Trim().StartsWith("E") == true ? ("e-NCF: " + invoiceReturn.NCF) : ("NCF: " + invoiceReturn.NCF);
			PrintUtils.SetFormulaField(report, "X_NCF_LABEL", "\"" + ncfLabel + "\"");
			PrintUtils.SetFormulaField(report, "X_NCF_NUMBER", "\"" + invoiceReturn.NCF + "\"");
			PrintUtils.SetFormulaField(report, "XFISC", "\"" + invoiceReturn.NcfMessage + "\"");
			PrintUtils.SetFormulaField(report, "x_fechavencencf", "\"" + invoiceReturn.NCFExpirationDate.ToString("dd-MM-yyyy") + "\"");
			// Unlike the return report, the modified NCF field is blank here.
			PrintUtils.SetFormulaField(report, "X_NCF_NUMBER_MOD", "\"" + "\"");
			string encfSignDate = invoiceReturn.EncfSignDate.ToString("dd-MM-yyyy HH:mm:ss").Replace(" 00:00:00", "");
			// The electronic NCF number, dates, security code and URL are the return's values, the
			// same ones printed on the receipt.
			PrintUtils.SetFormulaField(report, "X_ENCF_NUMBER", $"\"{invoiceReturn.EncfNumber}\"");
			PrintUtils.SetFormulaField(report, "X_ENCF_EXPIRATION_DATE", $"\"{invoiceReturn.EncfExpirationDate.ToString("dd-MM-yyyy")}\"");
			PrintUtils.SetFormulaField(report, "X_ENCF_SECURITY_CODE", $"\"{invoiceReturn.EncfSecurityCode}\"");
			PrintUtils.SetFormulaField(report, "X_ENCF_URL", $"\"{invoiceReturn.EncfUrl}\"");
			PrintUtils.SetFormulaField(report, "X_ENCF_SIGN_DATE", $"\"{encfSignDate}\"");
			report.Refresh();
			return report;
		}
	}
}
