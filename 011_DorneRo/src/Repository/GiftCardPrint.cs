/*
 * Prints gift cards from a Crystal Reports template. The list overload prints one copy of each
 * card in order. The single-card Print checks that the template exists, builds the report through
 * SetReportDocument, points it at the default printer and sends the requested copies.
 * SetReportDocument fills four formula fields with the card code, addressee, formatted amount and
 * expiration date.
 */
using BusinessLayer.Repositories.POS;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CustomLibrary.Controls.Dialogs;
using Entities;
using Entities.POS;
using DorneRo.Repository;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;

namespace DorneRo.Repository
{
    public class GiftCardPrint
    {

        public GiftCardPrint()
        {

        }

        /// <summary>
        /// A null or empty list returns without printing. Each card in the list is printed once.
        /// </summary>
        public void Print(List<GiftCard> giftCards)
        {
            if (giftCards == null || giftCards.Count == 0)
            {
                return;
            }

            foreach (GiftCard gc in giftCards)
            {
                Print(gc, 1);
            }
        }

        public void Print(GiftCard giftCard, int copies)
        {
            // A missing template shows a modal error and prints nothing, just like the single-card
            // overload does.
            string reportName = "inv_r_express_dev_giftcard.rpt";
            string reportPath = Path.Combine(CustomLibrary.Properties.Settings.Default.ReportsPath, reportName);

            // Verificar que existe el archivo .rpt.
            if (!File.Exists(reportPath))
            {
                new MessageDialogV2("Error al imprimir", "No se encontró el reporte [" + reportName + "].", DialogType.Error).ShowDialog();
                return;
            }

            // A non-positive cashbox paper dimension falls back to the fixed default.
            int paperWidth = (AppRepository.cashbox.PaperWidth > 0 && AppRepository.cashbox.PaperWidth > 0) ? AppRepository.cashbox.PaperWidth : 1397;
            int paperHeight = (AppRepository.cashbox.PaperHeight > 0 && AppRepository.cashbox.PaperHeight > 0) ? AppRepository.cashbox.PaperHeight : 8500;

            PrintDocument printDocument = new PrintDocument();
            printDocument.PrinterSettings.DefaultPageSettings.PaperSize = new System.Drawing.Printing.PaperSize("Custom", paperWidth, paperHeight);

            ReportDocument report = SetReportDocument(reportPath, giftCard);
            report.PrintOptions.PrinterName = printDocument.PrinterSettings.PrinterName;
            try
            {
                // If setting the paper size throws, the exception goes to LogHelper and the copies
                // are still sent.
                report.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.DefaultPaperSize;
            }
            catch (Exception ex)
            {
                new LogHelper("Error el imprimir giftcard", ex);
            }
            // Each pass prints all pages once, so copies set to zero or a negative number prints
            // nothing.
            for (int i = 1; i <= copies; i++)
            {
                report.PrintToPrinter(1, false, 0, 0);
            }
            report.Dispose();
            report.Close();
        }

        private ReportDocument SetReportDocument(string path, GiftCard giftCard)
        {
            // Creo el reporte
            ReportDocument report = new ReportDocument();
            report.Load(path);
            report.Refresh();
            #region Parámetros

            // Datos de la transacción.
            string valueGift = (AppRepository.functionalCurrency.Symbol?.Trim() ?? string.Empty) + "$" + giftCard.Amount.ToString("#,0.00");

            // The code and addressee are trimmed, and a null value becomes an empty quoted string.
            PrintUtils.SetFormulaField(report, "XID_TRANSACCION", "\"" + giftCard.GiftCardCode?.Trim() + "\""); //Numero de GiftCard
            PrintUtils.SetFormulaField(report, "X_DESTINATARIO", "\"" + giftCard.Addressee?.Trim() + "\"");
            PrintUtils.SetFormulaField(report, "V_MONTO", "\"" + valueGift + "\"");
            // The expiration date is printed as day/month/year with slashes.
            PrintUtils.SetFormulaField(report, "X_FECHA_EXPIRACION", "\"" + giftCard.Expirationdate.ToString("dd/MM/yyyy") + "\"");

            report.Refresh();
            #endregion

            return report;
        }
    }
}
