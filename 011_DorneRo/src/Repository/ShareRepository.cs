/*
 * Exports the current invoice to PDF through a Crystal Reports template and emails it as an
 * attachment, writing each step to a text log. Share stores the invoice, resets the log and asks
 * the user for a recipient; only on OK does ShareEmail fill the sender, attachment path, subject
 * and body fields. ConvertToPdf builds the report through SetReportDocument and exports it to
 * attachmentPath, and SendEmail runs only when that export succeeds, attaching the same file. The
 * methods pass data through instance fields rather than arguments, so Share must run first: every
 * later step reads the invoice, toAddress and logFile that it sets.
 */
using BusinessLayer.Repositories.POS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CustomLibrary.Controls.Dialogs;
using CustomLibrary.Properties;
using Entities.POS;
using DorneRo.Forms;
using DorneRo.Strings;
using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using Utilities;

namespace DorneRo.Repository
{
    public class ShareRepository
    {
        /// <summary>
        /// These fields are filled by ShareEmail (toAddress by Share) and read later by
        /// ConvertToPdf, SetReportDocument and SendEmail.
        /// </summary>
        string fromAddress = string.Empty;
        string fromPassword = string.Empty;
        string subject = string.Empty;
        string body = string.Empty;
        string attachmentPath = string.Empty;
        string toAddress = string.Empty;
        /// <summary>
        /// Set at the start of Share; CreateLog appends to this path, so no log entry can be
        /// written before Share has run.
        /// </summary>
        string logFile = string.Empty;
        /// <summary>
        /// Invoice being shared; it supplies the report data, the PDF file name, the subject and
        /// the body.
        /// </summary>
        private InvoiceHeaderTemporary invoiceHeaderTemporary;

        public void Share(InvoiceHeaderTemporary invoiceHeaderTemporary)
        {
            this.invoiceHeaderTemporary = invoiceHeaderTemporary;
            // The log sits beside the PDFs under one fixed name, so deleting it first leaves a log
            // holding only the current share attempt.
            logFile = Path.Combine(AppRepository.settings.ShareSettings.ShareInvoicePath, "ShareLog.txt");

            // Eliminar el archivo de log si existe
            while (File.Exists(logFile))
            {
                File.Delete(logFile);
            }

            // File.AppendText creates the missing file, so this first entry starts the new log.
            CreateLog("Inicializando compartir factura");

            // The dialog is prefilled with the customer's email, and the user may change it; the
            // chosen address is read from form.toAddress after OK.
            using (var form = new ShareInvoiceForm(invoiceHeaderTemporary.CustomerEmail))
            {
                // Cancelling returns without exporting or mailing, leaving only the initial log
                // line.
                if (form.ShowDialog() != DialogResult.OK) return;

                toAddress = form.toAddress;
                ShareEmail();
            }
        }

        private void ShareEmail()
        {
            fromAddress = AppRepository.settings.ShareSettings.ShareInvoiceByEmailUser;
            fromPassword = AppRepository.settings.ShareSettings.ShareInvoiceByEmailPassword;
            // The PDF is named after the invoice id, so invoice 1234 gives 1234.pdf in the share
            // folder, and sharing the same invoice again exports over that file.
            attachmentPath = Path.Combine(AppRepository.settings.ShareSettings.ShareInvoicePath, $"{invoiceHeaderTemporary.InvoiceId}.pdf");
            // With a cost center described as "Sucursal" and invoice 1234, the subject is
            // "Sucursal - Factura: 1234".
            subject = $"{AppRepository.costCenter.Description} - Factura: {invoiceHeaderTemporary.InvoiceId}";
            body = $"Estimado cliente {invoiceHeaderTemporary.CustomerName},\n\nLe adjuntamos la factura correspondiente a su compra.\n\nSaludos cordiales,\n{AppRepository.costCenter.Description}";

            // When the export fails, the reason goes only to the log and no dialog is shown to the
            // user.
            if (ConvertToPdf())
            {
                SendEmail();
            }
        }

        /// <summary>
        /// Any exception from building the client, the message or the attachment, or from sending,
        /// lands in the catch, which logs it and shows it in an error dialog; success is logged and
        /// confirmed in an info dialog.
        /// </summary>
        private void SendEmail()
        {
            try
            {
                // Connects to the configured SMTP server and signs in with the configured account
                // instead of the Windows user.
                using (SmtpClient smtpClient = new SmtpClient())
                {
                    // Server, port and SSL come from the library settings, while the account and
                    // password come from ShareSettings through the fields set in ShareEmail.
                    smtpClient.Host = CustomLibrary.Properties.Settings.Default.SmtpHost;
                    smtpClient.Port = CustomLibrary.Properties.Settings.Default.SmtpPort;
                    smtpClient.EnableSsl = CustomLibrary.Properties.Settings.Default.SmtpEnableSsl;
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtpClient.UseDefaultCredentials = false;
                    smtpClient.Credentials = new NetworkCredential(fromAddress, fromPassword);

                    // The account user is also the sender address; MailMessage throws on an empty
                    // or malformed address, which ends in the catch below.
                    using (MailMessage message = new MailMessage(fromAddress, toAddress))
                    {
                        message.Subject = subject;
                        message.Body = body;

                        // The attachment reads the PDF written by ConvertToPdf from this same
                        // path, so both steps must keep using attachmentPath; it is closed once
                        // the message has been sent, so the next export can write the file again.
                        using Attachment attachment = new Attachment(attachmentPath);
                        message.Attachments.Add(attachment);

                        // Send is synchronous, so the success log and dialog below are reached
                        // only after the server accepts the message.
                        smtpClient.Send(message);
                    }
                }

                CreateLog($"Factura enviada exitosamente: {toAddress}");
                new MessageDialogV1("Factura enviada", $"La factura se ha enviado a la dirección:\n\n{toAddress}", DialogType.Info).ShowDialog();
            }
            catch (Exception ex)
            {
                CreateLog($"Error al enviar el correo: {ex.Message}");
                new MessageDialogV2("Error al enviar el correo", $"Mensaje del error: {ex.Message}", DialogType.Error, ex).ShowDialog();
            }
        }

        /// <summary>
        /// Returns false, after logging why, when the template file is missing or the export
        /// throws; true means the PDF now exists at attachmentPath.
        /// </summary>
        private bool ConvertToPdf()
        {
            // The template has a fixed name and is looked up in the configured reports folder.
            string reportName = "inv_r_express_share.rpt";
            string reportsFolderPath = CustomLibrary.Properties.Settings.Default.ReportsPath;
            string reportPath = Path.Combine(reportsFolderPath, reportName);
            if (!File.Exists(reportPath))
            {
                CreateLog($"Error al convertir a PDF: No se encontró el reporte [{reportName}].");
                return false;
            }

            // Loading and filling the report happen outside the try below, so only the export
            // itself is caught here.
            ReportDocument reportDocument = SetReportDocument(reportPath);

            //Export options
            ExportOptions exportOpts = reportDocument.ExportOptions;
            DiskFileDestinationOptions diskOpts = new DiskFileDestinationOptions();
            PdfRtfWordFormatOptions pdfOptions = new PdfRtfWordFormatOptions();

            // Writing to attachmentPath is what lets SendEmail attach the file without being told
            // its location.
            diskOpts.DiskFileName = attachmentPath;
            exportOpts.ExportDestinationType = ExportDestinationType.DiskFile;
            exportOpts.ExportFormatType = ExportFormatType.PortableDocFormat;
            exportOpts.DestinationOptions = diskOpts;
            exportOpts.FormatOptions = pdfOptions;

            try
            {
                reportDocument.Export();
                CreateLog("Reporte exportado correctamente a PDF.");
            }
            catch (Exception ex)
            {
                CreateLog($"Error al exportar el reporte a PDF: {ex.Message}");
                return false;
            }

            // The report is released only on the success path, after the file has been written.
            reportDocument.Dispose();
            reportDocument.Close();
            return true;
        }

        /// <summary>
        /// Loads the template, binds the invoice detail lines as its data source, and sets each
        /// formula field to a quoted string literal built from the invoice and the application's
        /// company, cost center, user and cashier data.
        /// </summary>
        private ReportDocument SetReportDocument(string path)
        {
            ReportDocument reportDocument = new ReportDocument();

            reportDocument.Load(path);
            reportDocument.Refresh();

            DataSet ds = new DataSet();
            // The detail lines become the single table of the data set, and that first table is
            // what the report is bound to.
            ds.Tables.Add(invoiceHeaderTemporary.Details.ToDataTable());

            reportDocument.SetDataSource(ds.Tables[0]);

            // Each value is wrapped in double quotes so the formula evaluates to a text literal; a
            // company named ACME becomes the formula text "ACME".
            PrintUtils.SetFormulaField(reportDocument, "X_NOMCIA", "\"" + AppRepository.company.Name + "\"");
            PrintUtils.SetFormulaField(reportDocument, "X_DIRCIA", "\"" + AppRepository.company.Address + "\"");
            PrintUtils.SetFormulaField(reportDocument, "X_TELCIA", "\"" + AppRepository.company.Phones + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XNUMCEN", "\"" + AppRepository.costCenter.CostCenterCode + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XNOMCEN", "\"" + AppRepository.costCenter.Description + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XDIRCEN", "\"" + AppRepository.costCenter.Address + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XTELCEN", "\"" + AppRepository.costCenter.Phones + "\"");
            PrintUtils.SetFormulaField(reportDocument, "X_RNCCIA", "\"" + AppRepository.company.Rnc + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XTIPF", "\"" + invoiceHeaderTemporary.InvoiceType.ToString() + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XID_TRANSACCION", "\"" + invoiceHeaderTemporary.InvoiceId.ToString() + "\"");
            PrintUtils.SetFormulaField(reportDocument, "FACTURA", "\"" + invoiceHeaderTemporary.InvoiceCode + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XFACT", "\"" + invoiceHeaderTemporary.InvoiceCode + "\"");
            // The date is formatted as day, month and year with dashes, so the fifth of March
            // prints as 05-03 followed by the four-digit year.
            PrintUtils.SetFormulaField(reportDocument, "XFECC", "\"" + invoiceHeaderTemporary.Date.ToString("dd-MM-yyyy") + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XCAJA", "\"" + invoiceHeaderTemporary.CashboxCode + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XNUMC", "\"" + invoiceHeaderTemporary.NCF + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XFISC", "\"" + invoiceHeaderTemporary.NcfMessage + "\"");

            // The invoice's seller name is used only when both its seller code and seller name are
            // non-empty; otherwise the logged-in user's name is printed as seller.
            string sellerName = invoiceHeaderTemporary.SellerCode != null && invoiceHeaderTemporary.SellerCode.Length > 0
                && invoiceHeaderTemporary.SellerName != null && invoiceHeaderTemporary.SellerName.Length > 0
                ? invoiceHeaderTemporary.SellerName
                : AppRepository.user.Name;

            PrintUtils.SetFormulaField(reportDocument, "XCIUC", "\"" + invoiceHeaderTemporary.CustomerCity + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XDIRC", "\"" + invoiceHeaderTemporary.CustomerAddress + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XTELC", "\"" + invoiceHeaderTemporary.CustomerPhone + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XCODC", "\"" + invoiceHeaderTemporary.CustomerCode + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XNOMC", "\"" + invoiceHeaderTemporary.CustomerName + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XNOMCLIE", "\"" + invoiceHeaderTemporary.CustomerName + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XVEND", "\"" + sellerName + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XATEN", "\"" + AppRepository.cashier.Name + "\"");

            // Amounts use the "#,0.00" pattern in the current culture, so 1234.5 prints as
            // 1,234.50 under an English culture.
            PrintUtils.SetFormulaField(reportDocument, "XSUBTOTAL", "\"" + invoiceHeaderTemporary.GrossAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XDESCU", "\"" + invoiceHeaderTemporary.DiscountAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XITBIS", "\"" + invoiceHeaderTemporary.TaxAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XANTICIPOS", "\"" + invoiceHeaderTemporary.DocumentsAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(reportDocument, "TOTALFACT", "\"" + invoiceHeaderTemporary.Amount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(reportDocument, "VEFECTIVO", "\"" + invoiceHeaderTemporary.CashAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(reportDocument, "VTARJETA", "\"" + invoiceHeaderTemporary.CardAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(reportDocument, "VCHEQUE", "\"" + invoiceHeaderTemporary.ChequeAmount.ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(reportDocument, "VBONOS", "\"" + invoiceHeaderTemporary.BussinessBonusAmount.ToString("#,0.00") + "\"");
            // Change is the cash paid minus the cash amount applied: paying 500 for a cash amount
            // of 420 prints 80.00.
            PrintUtils.SetFormulaField(reportDocument, "VDEVUELTA", "\"" + (invoiceHeaderTemporary.PaidWithCashAmount - invoiceHeaderTemporary.CashAmount).ToString("#,0.00") + "\"");
            PrintUtils.SetFormulaField(reportDocument, "descuento", "\"" + invoiceHeaderTemporary.DiscountAmount.ToString("#,0.00") + "\"");
            // The null check comes first so the settings are not read when absent; the ticket
            // count is printed only when tickets are active, generated at the point of sale and at
            // least one was earned, otherwise the report is told tickets are off with "0".
            if (AppRepository.ticketsSettings != null && AppRepository.ticketsSettings.Activated && AppRepository.ticketsSettings.GenerateTicketsPos && invoiceHeaderTemporary.TicketsCount > 0)
            {
                PrintUtils.SetFormulaField(reportDocument, "XCANT_BOLETAS", "\"" + invoiceHeaderTemporary.TicketsCount.ToString() + "\"");
            }
            else
            {
                PrintUtils.SetFormulaField(reportDocument, "BOLETAS_ACTIVADO", "\"0\"");
            }
            // Bonus document fields are not used for a shared invoice and are set to empty text.
            PrintUtils.SetFormulaField(reportDocument, "XDOCBONO", "\"\"");
            PrintUtils.SetFormulaField(reportDocument, "XMONTOBONO", "\"\"");
            PrintUtils.SetFormulaField(reportDocument, "XCONSUMOBONO", "\"\"");
            PrintUtils.SetFormulaField(reportDocument, "XBALANCEBONO", "\"\"");
            PrintUtils.SetFormulaField(reportDocument, "XRAZON", "\"" + invoiceHeaderTemporary.SocialReason + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XRNCC", "\"" + invoiceHeaderTemporary.Rnc + "\"");
            PrintUtils.SetFormulaField(reportDocument, "XNUMC", "\"" + invoiceHeaderTemporary.NCF + "\"");
            PrintUtils.SetFormulaField(reportDocument, "x_fechavencencf", "\"" + invoiceHeaderTemporary.NCFExpirationDate.ToString("dd-MM-yyyy") + "\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA1", "\"" + AppRepository.companySettings.NoteOne + "\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA2", "\"" + AppRepository.companySettings.NoteTwo + "\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA3", "\"\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA4", "\"\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA7", "\"" + AppRepository.companySettings.NoteSeven + "\"");
            PrintUtils.SetFormulaField(reportDocument, "X_NOTA8", "\"" + AppRepository.companySettings.NoteEight + "\"");
            PrintUtils.SetFormulaField(reportDocument, "VPTOS_GENERADOS", "\"" + invoiceHeaderTemporary.InvoiceEarnedPoints.ToString() + "\"");
            PrintUtils.SetFormulaField(reportDocument, "VPUNTOS_ACUMULADOS", "\"" + invoiceHeaderTemporary.AccumulatedPoints.ToString() + "\"");
            PrintUtils.SetFormulaField(reportDocument, "VBALANCE_BONOS", "\"" + invoiceHeaderTemporary.AvailableBonus.ToString() + "\"");

            // The tax breakdown is built from the application's tax classifications and trimmed
            // before being quoted.
            string taxDetail = invoiceHeaderTemporary.GetTaxDetails(AppRepository.taxClassifications);
            PrintUtils.SetFormulaField(reportDocument, "v_factura_reimpresa", "\"\"");
            PrintUtils.SetFormulaField(reportDocument, "XBOLETAS", "\"\"");
            PrintUtils.SetFormulaField(reportDocument, "XBALANCECLIENTE", "\"\"");
            PrintUtils.SetFormulaField(reportDocument, "VDETALLE_IMPUESTO", "\"" + taxDetail.Trim() + "\"");
            PrintUtils.SetFormulaField(reportDocument, "V_ITBIS_RETENIDO", "\"\"");
            PrintUtils.SetFormulaField(reportDocument, "TIPO COMPROBANTE FISCAL", "\"\"");
            // The address picked in the dialog is printed on the invoice, which works because
            // Share sets toAddress before ConvertToPdf runs.
            PrintUtils.SetFormulaField(reportDocument, "XCLIEMAIL", "\"" + toAddress + "\"");
            // Refreshed again after all formula fields are set, before the caller exports.
            reportDocument.Refresh();

            return reportDocument;
        }

        /// <summary>
        /// Opens, appends one line and closes the log on every call, so each entry is on disk even
        /// if a later step throws; lines look like "timestamp | action", with the timestamp in the
        /// current culture's default format.
        /// </summary>
        private void CreateLog(string action)
        {
            using (StreamWriter sw = File.AppendText(logFile))
            {
                string timestamp = DateTime.Now.ToString();
                sw.WriteLine($"{timestamp} | {action}");
            }
        }
    }
}
