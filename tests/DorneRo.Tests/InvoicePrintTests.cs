/*
 * Checks two printing paths: InvoicePrint writing a receipt's fields as NAME = "value" lines into
 * a print file, and the reprint form finding a stored invoice by its sequence number. The first
 * test fills AppRepository's static fields by hand instead of logging in. The second logs in,
 * inserts its own inv_mov_head row and deletes it in finally.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BusinessLayer.Repositories.POS;
using CrystalDecisions.CrystalReports.Engine;
using DorneRo.Forms;
using DorneRo.Repository;
using Entities.POS;
using Xunit;

namespace DorneRo.Tests
{
    public class InvoicePrintTests
    {
        [Fact]
        public void APrintedReceiptWritesItsFieldsAndLinesToThePrintFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dornero-receipt-" + Path.GetRandomFileName());
            // Each run prints into a fresh, randomly named folder, so exactly one file is expected
            // there below. The path is reset to null right after printing.
            ReportDocument.OutputPath = Path.Combine(folder, "Prints");

            var peso = new Currency { CurrencyCode = "DOP", Symbol = "RD$", ShortDescription = "Pesos", Rate = 1 };
            AppRepository.company = new Company { Name = "Colmado La Esquina", Address = "Calle 1", Phones = "809-555-0101", Rnc = "101000001" };
            AppRepository.costCenter = new CostCenter { CostCenterCode = "01", Description = "Principal" };
            AppRepository.cashier = new Cashier { Name = "Ana" };
            AppRepository.cashbox = new Cashbox { CashboxCode = "01", PrintFormat = "inv_r_express_factura" };
            AppRepository.generalSettings = new GeneralSettings();
            AppRepository.companySettings = new CompanySettings();
            AppRepository.taxClassifications = new List<TaxClassification>();
            AppRepository.countryCurrency = peso;
            AppRepository.functionalCurrency = peso;

            // The header amounts are set directly and do not match the line (2 × 50 = 100). The
            // asserted total of 1,234.50 shows the print takes the header's Amount and formats it
            // with a thousands separator.
            var invoice = new InvoiceHeaderTemporary { InvoiceCode = "0000123", NCF = "B0200000045", Currency = peso };
            invoice.Details.Add(new InvoiceDetailTemporary { Reference = "7460001", Name = "Arroz selecto", Quantity = 2, ListPrice = 50m, Tax = "S" });
            invoice.Amount = 1234.5m;
            invoice.PaidWithCashAmount = 1300m;
            invoice.CashAmount = 1234.5m;

            new InvoicePrint().PrintInvoice(invoice);
            ReportDocument.OutputPath = null;

            string print = File.ReadAllText(Directory.GetFiles(Path.Combine(folder, "Prints")).Single());
            Assert.Contains("X_NOMCIA = \"Colmado La Esquina\"", print);
            Assert.Contains("FACTURA = \"0000123\"", print);
            Assert.Contains("XNUMC = \"B0200000045\"", print);
            Assert.Contains("TOTALFACT = \"1,234.50\"", print);
            // The change is 1300 paid − 1234.50 = 65.50.
            Assert.Contains("VDEVUELTA = \"65.50\"", print);
            Assert.Contains("XTIPF_LABEL = \"Factura de contado\"", print);
            Assert.Contains("Arroz selecto", print);
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// The reprint screen finds an invoice by its transaction ID (the one its receipt
        /// prints) when that option is chosen.
        /// </summary>
        [Fact]
        public void ReprintFindsTheInvoiceByItsTransactionId()
        {
            Session.LogIn();
            // RETURNING gives the new row's mov_secuencia, which is typed below as the transaction
            // ID.
            var id = Session.Sql("INSERT INTO inv_mov_head (cia_codigo, mov_transaccion, mov_codigo, mov_cliesupl, mov_cliesupln, mov_fecha, mov_ncf, mov_ncftp, mov_monto) VALUES ('0001', '3', 'T-RP1', '000001', 'CLIENTE CONTADO', now(), 'B0200000099', '2', 100) RETURNING mov_secuencia");
            bool found = false;
            try
            {
                Ui.ShowDialog(new ReprintInvoiceForm(), top =>
                {
                    // Other windows are ignored until the reprint form is on top. The callback
                    // returns true, ending the run, once the invoice label reads # T-RP1.
                    if (!(top is ReprintInvoiceForm reprint))
                        return false;
                    found = Ui.Find<Label>(reprint, "invoiceCodeLbl").Text == "# T-RP1";
                    var byId = Ui.Find<RadioButton>(reprint, "documentIdRb");
                    // The switch to search by ID and the Enter happen only once. Later calls just
                    // wait for the label to change.
                    if (found)
                        reprint.Close();
                    else if (!byId.Checked)
                    {
                        byId.Checked = true;
                        var box = Ui.Find<TextBox>(reprint, "documentCodeTxt");
                        box.Text = id.ToString();
                        Ui.Key(box, Keys.Enter);
                    }
                    return found;
                }, 15);
            }
            finally
            {
                Session.Sql("DELETE FROM inv_mov_head WHERE mov_codigo = 'T-RP1'");
            }

            Assert.True(found, Ui.LastSeen);
        }
    }
}
