/*
 * Prints a sales invoice or a gift receipt through a Crystal Reports template on a chosen or
 * default printer. PrintInvoice picks the template file and the printer, then asks
 * SetReportDocument to load the template. SetReportDocument binds the invoice lines as the
 * report's data and fills its formula fields from the invoice and from the shared AppRepository
 * company, cost center, cashier, cashbox and currency state. PrintInvoice then prints the copies
 * and disposes the report. Last, it prints any vouchers through PrintUtils and each gift card line
 * through GiftCardPrint.
 */
using BusinessLayer.Repositories.POS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using DorneRo.Properties;
using DorneRo.Strings;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using CustomLibrary.Controls.Dialogs;
using System.Data.Common;
using Utilities;

namespace DorneRo.Repository
{
    /// <summary>
    /// Holds no fields, so every call reads its context from the invoice argument and from the
    /// static AppRepository state.
    /// </summary>
    public class InvoicePrint
    {
        public InvoicePrint()
        {

        }

        /// <summary>
        /// Prints the invoice once per copy from PrinterRepository, or once as a gift receipt when
        /// giftReceipt is true, then prints vouchers and gift cards. A printerName that is null,
        /// empty or not found by PrintUtils.PrinterExists is ignored and the default printer is
        /// kept. When the template file is missing it shows an error dialog and returns without
        /// printing anything.
        /// </summary>
        public void PrintInvoice(Entities.POS.InvoiceHeaderTemporary invoiceHeaderTemporary, string printerName = null, bool giftReceipt = false)
        {
            // Gift receipts use one fixed template; otherwise the cashbox's PrintFormat names the
            // file, so a PrintFormat of "X" loads "X.RPT" from the reports folder.
            string reportFileName = giftReceipt ? "inv_r_express_dev_regalo.RPT" : $"{AppRepository.cashbox.PrintFormat}.RPT";
            string reportPath = Path.Combine(CustomLibrary.Properties.Settings.Default.ReportsPath, reportFileName);

            if (!File.Exists(reportPath))
            {
                new MessageDialogV2("Error al imprimir", $"No se encontró el reporte [{AppRepository.cashbox.PrintFormat}] asignado a la caja [{AppRepository.cashbox.CashboxCode}].", DialogType.Error).ShowDialog();
                return;
            }
            

            // A freshly created PrinterSettings holds the system default printer's name, which
            // stays in use unless a valid override is given.
            string currentPrinterName = new PrinterSettings().PrinterName;

            if (!string.IsNullOrEmpty(printerName))
            {
                if (PrintUtils.PrinterExists(printerName))
                {
                    currentPrinterName = printerName;
                }
            }


            // tamaño del papel
            int paperWidth = AppRepository.cashbox.PaperWidth > 0 && AppRepository.cashbox.PaperWidth > 0 ? AppRepository.cashbox.PaperWidth : 1397;
            // Cashbox paper dimensions of zero or less fall back to built-in defaults, e.g. a
            // PaperHeight of 0 gives 8500 while a positive PaperWidth is kept as configured.
            int paperHeight = AppRepository.cashbox.PaperHeight > 0 && AppRepository.cashbox.PaperHeight > 0 ? AppRepository.cashbox.PaperHeight : 8500;

            // Margins and a custom paper size are set on this document's printer settings; the
            // printer name stored here is the one the report is later pointed at.
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            pd.PrinterSettings.DefaultPageSettings.Margins = new Margins(0, 0, 0, 0);
            pd.PrinterSettings.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Custom", paperWidth, paperHeight); // ancho, alto
            pd.PrinterSettings.PrinterName = currentPrinterName;

            // The template must be loaded and filled before its print options are changed, because
            // the options below belong to that loaded document.
            ReportDocument rptDocument = SetReportDocument(reportPath, invoiceHeaderTemporary, giftReceipt);

            PageMargins pageMargins = rptDocument.PrintOptions.PageMargins;

            pageMargins.bottomMargin = 0;
            pageMargins.leftMargin = 0;
            pageMargins.rightMargin = 0;
            pageMargins.topMargin = 0;

            // Edits to the local pageMargins value only reach the report through this call.
            rptDocument.PrintOptions.ApplyPageMargins(pageMargins);

            rptDocument.PrintOptions.PrinterName = pd.PrinterSettings.PrinterName;

            // A failure to reset the paper size is logged and printing goes on with whatever paper
            // setting the template already has.
            try
            {
                rptDocument.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.DefaultPaperSize;
            }
            catch (Exception ex)
            {
                new Entities.LogHelper("Error el imprimir la factura", ex, Entities.LogHelper.LogType.Error);
            }

            // Gift receipts always print one copy; otherwise the count depends on the invoice type
            // and on whether any card amount was charged, e.g. InvoiceType 1 with CardAmount 250
            // calls GetPrintCopies(1, true).
            int copies = giftReceipt ? 1 : PrinterRepository.GetPrintCopies(Convert.ToInt32(invoiceHeaderTemporary.InvoiceType), invoiceHeaderTemporary.CardAmount > 0);

            // A count of zero or less prints no invoice, but the vouchers and gift cards below are
            // still printed.
            for (int i = 1; i <= copies; i++)
            {
                // Each call sends one uncollated copy of all pages, since start and end page 0
                // select the whole report.
                rptDocument.PrintToPrinter(1, false, 0, 0);
            }

            rptDocument.Dispose();
            rptDocument.Close();

            // Vouchers use the same invoice type and card flag that chose the copy count.
            if (invoiceHeaderTemporary.Vouchers.Count > 0)
            {
                PrintUtils.PrintInvoiceVouchers(invoiceHeaderTemporary.Vouchers, invoiceHeaderTemporary.InvoiceType, invoiceHeaderTemporary.CardAmount > 0);
            }

            // Gift cards print only for a gift card sale with a positive quantity, and then only
            // from detail lines that are gift cards with a positive quantity; one GiftCardPrint
            // instance serves all of them.
            if (invoiceHeaderTemporary.IsGiftCardSale && invoiceHeaderTemporary.GiftCardQuantity > 0)
            {
                var print = new GiftCardPrint();

                foreach (var d in invoiceHeaderTemporary.Details.Where(d => d.IsGiftCard && d.GiftCardQuantity > 0))
                {
                    print.Print(d.GiftCards);
                }
            }
        }

        /// <summary>
        /// Loads the template at path, binds one data table of detail lines and sets every formula
        /// field, returning the open ReportDocument for the caller to print and dispose. For a gift
        /// receipt only detail lines marked Selected are bound.
        /// </summary>
        private ReportDocument SetReportDocument(string path, Entities.POS.InvoiceHeaderTemporary invoice, bool giftReceipt = false)
        {
            ReportDocument reportDocument = new ReportDocument();
            reportDocument.Load(path);

            reportDocument.Refresh();

            // Utils.ToDataTable builds a table named InvoiceDetail from the detail objects; the
            // report reads its columns.
            DataTable dataTable = Utils.ToDataTable(giftReceipt ? invoice.Details.Where(d => d.Selected).ToList() : invoice.Details.ToList(), "InvoiceDetail");
            // Agregar una columna para la imagen
            dataTable.Columns.Add("EncfUrlQrCode", typeof(byte[]));

            // For an electronic fiscal invoice with a URL, one extra row carries the QR image
            // bytes and the marker "EncfUrlQrCode" in Reference. Its other columns stay DBNull,
            // and so does the added image column in every detail row.
            if (invoice.IsEncf && !string.IsNullOrEmpty(invoice.EncfUrl))
            {
                // Genera el código QR y obtén la imagen como un array de bytes
                DataRow row = dataTable.NewRow();
                Bitmap qrCodeImage = QRUtils.GenerateQRCode(invoice.EncfUrl);
                row["EncfUrlQrCode"] = QRUtils.BitmapToByteArray(qrCodeImage);
                row["Reference"] = "EncfUrlQrCode";
                dataTable.Rows.Add(row);
            }


            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(dataTable);
            // The report is bound to Tables[0], which is the detail table just added.
            reportDocument.SetDataSource(dataSet.Tables[0]);
            // Every value is wrapped in double quotes so the template receives it as a string
            // literal.
            PrintUtils.SetFormulaField(reportDocument, "X_NOMCIA", $"\"{AppRepository.company.Name}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_DIRCIA", $"\"{AppRepository.company.Address}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_TELCIA", $"\"{AppRepository.company.Phones}\"");
            PrintUtils.SetFormulaField(reportDocument, "XNUMCEN", $"\"{AppRepository.costCenter.CostCenterCode}\"");
            PrintUtils.SetFormulaField(reportDocument, "XNOMCEN", $"\"{AppRepository.costCenter.Description}\"");
            PrintUtils.SetFormulaField(reportDocument, "XDIRCEN", $"\"{AppRepository.costCenter.Address}\"");
            PrintUtils.SetFormulaField(reportDocument, "XDIRC", $"\"{AppRepository.costCenter.Address}\"");
            PrintUtils.SetFormulaField(reportDocument, "XTELCEN", $"\"{AppRepository.costCenter.Phones}\"");
            PrintUtils.SetFormulaField(reportDocument, "XTELC", $"\"{AppRepository.costCenter.Phones}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_RNCCIA", $"\"{AppRepository.company.Rnc}\"");
            // InvoiceType 1 is labelled a credit invoice and any other value a cash invoice. A
            // non-blank NcfMessage replaces that label for XTIPONCF_MENSAJE only, so type 1 with a
            // blank message gives "Factura a crédito" in both fields.
            string tipo = $"{(invoice.InvoiceType == 1 ? "Factura a crédito" : "Factura de contado")}";
            string tipoMensaje = invoice.NcfMessage?.Trim().Length > 0 ? invoice.NcfMessage?.Trim() : tipo;
            PrintUtils.SetFormulaField(reportDocument, "XTIPF", $"\"{invoice.InvoiceType.ToString()}\"");
            PrintUtils.SetFormulaField(reportDocument, "XTIPF_LABEL", $"\"{tipo}\"");
            PrintUtils.SetFormulaField(reportDocument, "XTIPONCF_MENSAJE", $"\"{tipoMensaje}\"");

            PrintUtils.SetFormulaField(reportDocument, "XID_TRANSACCION", $"\"{invoice.InvoiceId.ToString()}\"");
            PrintUtils.SetFormulaField(reportDocument, "FACTURA", $"\"{invoice.InvoiceCode}\"");
            PrintUtils.SetFormulaField(reportDocument, "XFACT", $"\"{invoice.InvoiceCode}\"");
            PrintUtils.SetFormulaField(reportDocument, "XFECC", $"\"{invoice.Date.ToString("dd-MM-yyyy")}\"");
            PrintUtils.SetFormulaField(reportDocument, "XCAJA", $"\"{invoice.CashboxCode}\"");
            PrintUtils.SetFormulaField(reportDocument, "XNUMC", $"\"{invoice.NCF}\"");
            PrintUtils.SetFormulaField(reportDocument, "XAPARTADO", $"\"{invoice.LayawayCode}\"");
            // A non-blank seller code is trimmed and put in brackets before the trimmed name: code
            // " 07 " with name "Seller" gives "[07] Seller", and a blank code gives only "Seller".
            string origen = $"{(!string.IsNullOrEmpty(invoice.SellerCode) && invoice.SellerCode?.Trim().Length != 0 ? ("[" + invoice.SellerCode.Trim() + "] ") : "")}{invoice.SellerName?.Trim()}";
            // The customer code is bracketed in front of the name only when it is non-blank; here
            // code and name are used untrimmed.
            string nombreCliente = string.IsNullOrEmpty(invoice.CustomerCode?.Trim()) ? invoice.CustomerName : $"[{invoice.CustomerCode}] {invoice.CustomerName}";
            PrintUtils.SetFormulaField(reportDocument, "XCODC", $"\"{invoice.CustomerCode}\"");
            PrintUtils.SetFormulaField(reportDocument, "XNOMC", $"\"{invoice.CustomerName}\"");
            PrintUtils.SetFormulaField(reportDocument, "XFULLNAME", $"\"{nombreCliente}\"");
            PrintUtils.SetFormulaField(reportDocument, "XVEND", $"\"{origen}\"");
            PrintUtils.SetFormulaField(reportDocument, "XATEN", $"\"{AppRepository.cashier.Name}\"");
            
            // The gift card flag reaches the template as the text "1" or "0".
            string venta_giftcard = invoice.IsGiftCardSale ? "1" : "0";
            
            PrintUtils.SetFormulaField(reportDocument, "X_GIFTCARD_VENTA", $"\"{venta_giftcard}\"");
            // "#,0.00" uses the current culture, e.g. 1234.5 becomes "1,234.50" where commas group
            // thousands and a dot marks decimals.
            PrintUtils.SetFormulaField(reportDocument, "X_GIFTCARD_CANTIDAD", $"\"{invoice.GiftCardQuantity.ToString("#,0.00")}\"");

            // On an integer count "#,0.##" only adds group separators, e.g. 1200 lines give
            // "1,200".
            PrintUtils.SetFormulaField(reportDocument, "XITEMSCOUNT", $"\"{invoice.Details.Count.ToString("#,0.##")}\"");
            PrintUtils.SetFormulaField(reportDocument, "XSUBTOTAL", $"\"{invoice.GrossAmount.ToString("#,0.00")}\"");
            PrintUtils.SetFormulaField(reportDocument, "XDESCU", $"\"{invoice.DiscountAmount.ToString("#,0.00")}\"");
            PrintUtils.SetFormulaField(reportDocument, "XITBIS", $"\"{invoice.TaxAmount.ToString("#,0.00")}\"");
            PrintUtils.SetFormulaField(reportDocument, "XANTICIPOS", $"\"{invoice.DocumentsAmount.ToString("#,0.00")}\"");
            PrintUtils.SetFormulaField(reportDocument, "TOTALFACT", $"\"{invoice.Amount.ToString("#,0.00")}\"");
            PrintUtils.SetFormulaField(reportDocument, "VEFECTIVO", $"\"{invoice.PaidWithCashAmount.ToString("#,0.00")}\"");
            PrintUtils.SetFormulaField(reportDocument, "VCHEQUE", $"\"{invoice.ChequeAmount.ToString("#,0.00")}\"");
            PrintUtils.SetFormulaField(reportDocument, "VBONOS", $"\"{invoice.BussinessBonusAmount.ToString("#,0.00")}\"");
            PrintUtils.SetFormulaField(reportDocument, "VABONOS", $"\"{invoice.AdvancePaymentAmount.ToString("#,0.00")}\"");
            PrintUtils.SetFormulaField(reportDocument, "VTRANSFERENCIA", $"\"{invoice.BankTransferAmount.ToString("#,0.00")}\"");
            // A collected card amount takes priority and is shown after its own symbol and a
            // literal "$", so symbol "US" gives "US$1,234.50"; otherwise CardAmount is shown after
            // "$" alone.
            if (invoice.CardAmountCollected > 0)
            {
                PrintUtils.SetFormulaField(reportDocument, "VTARJETA", $"\"{invoice.CardAmountCollected.ToString("#,0.00")}\"");
                PrintUtils.SetFormulaField(reportDocument, "VTARJETACONSIMBOLO", $"\"{invoice.CardAmountCollectedSymbol}${invoice.CardAmountCollected.ToString("#,0.00")}\"");
            }
            else
            {
                PrintUtils.SetFormulaField(reportDocument, "VTARJETA", $"\"{invoice.CardAmount.ToString("#,0.00")}\"");
                PrintUtils.SetFormulaField(reportDocument, "VTARJETACONSIMBOLO", $"\"${invoice.CardAmount.ToString("#,0.00")}\"");
            }
            // TOTAL_PAIS holds the total converted to the country currency only when the invoice's
            // currency code differs; an invoice already in the country currency gets 0, not its
            // total.
            decimal totalPais = invoice.Currency.CurrencyCode != AppRepository.countryCurrency.CurrencyCode ? CurrencyRepository.CurrencyConverter(invoice.Amount, invoice.Currency, AppRepository.countryCurrency) : 0;

            PrintUtils.SetFormulaField(reportDocument, "TOTAL_PAIS", $"\"{totalPais.ToString("#,0.00")}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_MONEDA_FACTURA", $"\"{invoice.Currency.Symbol.Trim()}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_MONEDA_FACTURA_DESC", $"\"{invoice.Currency.ShortDescription.Trim()}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_MONEDA_FACTURA_TASA", $"\"{invoice.Currency.Rate.ToString("#,0.00")}\"");

            PrintUtils.SetFormulaField(reportDocument, "X_MONEDA_FUNCIONAL", $"\"{AppRepository.functionalCurrency.Symbol.Trim()}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_MONEDA_FUNCIONAL_DESC", $"\"{AppRepository.functionalCurrency.ShortDescription.Trim()}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_MONEDA_FUNCIONAL_TASA", $"\"{AppRepository.functionalCurrency.Rate.ToString("#,0.00")}\"");

            PrintUtils.SetFormulaField(reportDocument, "X_MONEDA_PAIS", $"\"{AppRepository.countryCurrency.Symbol.Trim()}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_MONEDA_PAIS_DESC", $"\"{AppRepository.countryCurrency.ShortDescription.Trim()}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_MONEDA_PAIS_TASA", $"\"{AppRepository.countryCurrency.Rate.ToString("#,0.00")}\"");

            // Change due is cash handed over minus the cash part of the sale, e.g. 1,000.00 paid
            // against 850.00 gives "150.00"; it goes negative when PaidWithCashAmount is below
            // CashAmount.
            PrintUtils.SetFormulaField(reportDocument, "VDEVUELTA", $"\"{(invoice.PaidWithCashAmount - invoice.CashAmount).ToString("#,0.00")}\"");
            PrintUtils.SetFormulaField(reportDocument, "descuento", $"\"{invoice.DiscountAmount.ToString("#,0.00")}\"");

            // The ticket count is set only when ticket settings exist, are activated, generate
            // tickets at the POS and the invoice earned tickets. Otherwise only BOLETAS_ACTIVADO
            // is set to "0", and XCANT_BOLETAS keeps the template's own value.
            if (AppRepository.ticketsSettings != null && AppRepository.ticketsSettings.Activated && AppRepository.ticketsSettings.GenerateTicketsPos && invoice.TicketsCount > 0)
            {
                PrintUtils.SetFormulaField(reportDocument, "XCANT_BOLETAS", $"\"{invoice.TicketsCount.ToString()}\"");
            }
            else
            {
                PrintUtils.SetFormulaField(reportDocument, "BOLETAS_ACTIVADO", $"\"0\"");
            }

            //Formulas de bono (Tarjeta regalo)
            PrintUtils.SetFormulaField(reportDocument, "XDOCBONO", $"\"\"");
            // These bonus fields, like the other fields below given "", are always sent as empty
            // strings.
            PrintUtils.SetFormulaField(reportDocument, "XMONTOBONO", $"\"\"");
            PrintUtils.SetFormulaField(reportDocument, "XCONSUMOBONO", $"\"\"");
            PrintUtils.SetFormulaField(reportDocument, "XBALANCEBONO", $"\"\"");
            PrintUtils.SetFormulaField(reportDocument, "XRAZON", $"\"{invoice.SocialReason}\"");
            PrintUtils.SetFormulaField(reportDocument, "XRNCC", $"\"{invoice.Rnc}\"");
            PrintUtils.SetFormulaField(reportDocument, "XNUMC", $"\"{invoice.NCF}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA1", $"\"{AppRepository.companySettings.NoteOne}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA2", $"\"{AppRepository.companySettings.NoteTwo}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA3", $"\"\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA4", $"\"\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA7", $"\"{AppRepository.companySettings.NoteSeven}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA8", $"\"{AppRepository.companySettings.NoteEight}\"");

            var policies = AppRepository.companySettings.ReturnPolicy;
            var policiesTitle = "Políticas de cambios y reclamaciones";

            // A gift card sale takes precedence over a gift receipt when choosing the policy text
            // and title; any other sale uses the return policy.
            if (invoice.IsGiftCardSale)
            {
                policies = AppRepository.companySettings.GiftCardPolicy;
                policiesTitle = "Políticas para certificados de regalo";
            } else if (giftReceipt)
            {
                policies = AppRepository.companySettings.GiftTicketPolicy;
                policiesTitle = "Políticas para tickets de regalo";
            }

            PrintUtils.SetFormulaField(reportDocument, "X_POLITICAS", $"\"{policies}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_POLITICAS_TITULO", $"\"{policiesTitle}\"");
            PrintUtils.SetFormulaField(reportDocument, "VPTOS_GENERADOS", $"\"{invoice.InvoiceEarnedPoints.ToString()}\"");
            PrintUtils.SetFormulaField(reportDocument, "VPUNTOS_ACUMULADOS", $"\"{invoice.AccumulatedPoints.ToString()}\"");

            PrintUtils.SetFormulaField(reportDocument, "VBALANCE_BONOS", $"\"{invoice.AvailableBonus.ToString()}\"");

            // The tax breakdown text is built from the shared tax classifications and trimmed
            // before it is set.
            string taxDetail = invoice.GetTaxDetails(AppRepository.taxClassifications);

            PrintUtils.SetFormulaField(reportDocument, "v_factura_reimpresa", $"\"\"");
            PrintUtils.SetFormulaField(reportDocument, "XBOLETAS", $"\"\"");
            PrintUtils.SetFormulaField(reportDocument, "XBALANCECLIENTE", $"\"\"");
            PrintUtils.SetFormulaField(reportDocument, "VDETALLE_IMPUESTO", $"\"{taxDetail.Trim()}\"");
            PrintUtils.SetFormulaField(reportDocument, "V_ITBIS_RETENIDO", $"\"\"");
            PrintUtils.SetFormulaField(reportDocument, "TIPO COMPROBANTE FISCAL", $"\"\"");

            // An NCF whose trimmed text starts with "E" gets the "e-NCF: " label and any other
            // gets "NCF: "; a null NCF makes the check not true, giving "NCF: " with nothing after
            // it.
            string ncfNFCELabel = $"{(invoice.NCF?.Trim().StartsWith("E") == true ? "e-NCF: " + invoice.NCF : "NCF: " + invoice.NCF)}";
            // NCFTypeId 2 prints no expiration date; every other type prints NCFExpirationDate as
            // dd-MM-yyyy.
            string expirationDate = invoice.NCFTypeId != 2 ? invoice.NCFExpirationDate.ToString("dd-MM-yyyy") : string.Empty;
            
            PrintUtils.SetFormulaField(reportDocument, "X_NCF_LABEL", $"\"{ncfNFCELabel}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NCF_NUMBER", $"\"{invoice.NCF}\"");
            PrintUtils.SetFormulaField(reportDocument, "XFISC", $"\"{invoice.NcfMessage}\"");
            PrintUtils.SetFormulaField(reportDocument, "x_fechavencencf", $"\"{expirationDate}\"");



            // A sign time of exactly midnight is dropped by the Replace, leaving only the day.
            string signDate = invoice.EncfSignDate.ToString("dd-MM-yyyy HH:mm:ss").Replace(" 00:00:00", "");
            
            PrintUtils.SetFormulaField(reportDocument, "X_ENCF_NUMBER", $"\"{invoice.EncfNumber}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_ENCF_EXPIRATION_DATE", $"\"{invoice.EncfExpirationDate.ToString("dd-MM-yyyy")}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_ENCF_SECURITY_CODE", $"\"{invoice.EncfSecurityCode}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_ENCF_URL", $"\"{invoice.EncfUrl}\"");
            PrintUtils.SetFormulaField(reportDocument, "X_ENCF_SIGN_DATE", $"\"{signDate}\"");

            // The document is returned still open, and its caller prints and disposes it.
            reportDocument.Refresh();

            return reportDocument;
        }
    }
}
