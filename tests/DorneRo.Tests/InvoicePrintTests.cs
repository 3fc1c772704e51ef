using System.Collections.Generic;
using System.IO;
using System.Linq;
using BusinessLayer.Repositories.POS;
using CrystalDecisions.CrystalReports.Engine;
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
            // OutputPath is static. It sends the print to this folder and is set back to null
            // after printing so other tests don't write there.
            ReportDocument.OutputPath = Path.Combine(folder, "Prints");

            var peso = new Currency { CurrencyCode = "DOP", Symbol = "RD$", ShortDescription = "Pesos", Rate = 1 };
            // PrintInvoice reads company, cashier, cashbox and currency from these shared fields,
            // so each one is set before printing.
            AppRepository.company = new Company { Name = "Colmado La Esquina", Address = "Calle 1", Phones = "809-555-0101", Rnc = "101000001" };
            AppRepository.costCenter = new CostCenter { CostCenterCode = "01", Description = "Principal" };
            AppRepository.cashier = new Cashier { Name = "Ana" };
            AppRepository.cashbox = new Cashbox { CashboxCode = "01", PrintFormat = "inv_r_express_factura" };
            AppRepository.generalSettings = new GeneralSettings();
            AppRepository.companySettings = new CompanySettings();
            AppRepository.taxClassifications = new List<TaxClassification>();
            AppRepository.countryCurrency = peso;
            AppRepository.functionalCurrency = peso;

            var invoice = new InvoiceHeaderTemporary { InvoiceCode = "0000123", NCF = "B0200000045", Currency = peso };
            invoice.Details.Add(new InvoiceDetailTemporary { Reference = "7460001", Name = "Arroz selecto", Quantity = 2, ListPrice = 50m, Tax = "S" });
            // The printed total is expected to match Amount, not the lines, where 2 × 50 would
            // give 100.
            invoice.Amount = 1234.5m;
            invoice.PaidWithCashAmount = 1300m;
            invoice.CashAmount = 1234.5m;

            new InvoicePrint().PrintInvoice(invoice);
            ReportDocument.OutputPath = null;

            // Single fails unless exactly one file was printed.
            string print = File.ReadAllText(Directory.GetFiles(Path.Combine(folder, "Prints")).Single());
            Assert.Contains("X_NOMCIA = \"Colmado La Esquina\"", print);
            Assert.Contains("FACTURA = \"0000123\"", print);
            Assert.Contains("XNUMC = \"B0200000045\"", print);
            Assert.Contains("TOTALFACT = \"1,234.50\"", print);
            // The change is 1300.00 paid − 1234.50 = 65.50, and the total is printed with a
            // thousands separator.
            Assert.Contains("VDEVUELTA = \"65.50\"", print);
            Assert.Contains("XTIPF_LABEL = \"Factura de contado\"", print);
            Assert.Contains("Arroz selecto", print);
            Directory.Delete(folder, true);
        }
    }
}
