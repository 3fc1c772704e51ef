/*
 * Unit tests for entity classes of the point-of-sale model that need no database. They cover
 * mapping a query row onto Cashbox through BaseModel's private builder, and the derived values of
 * Cashbox, the cash count, the fiscal-printer classes and the invoice and return lines. Each test
 * builds its objects inline and asserts worked numbers, so every expected value can be traced by
 * hand.
 */
using System;
using System.Data;
using System.Reflection;
using DataLayer;
using Entities;
using Entities.POS;
using Xunit;

namespace Entities.Tests
{
    public class CashboxTests
    {
        /// <summary>
        /// Rows come back from PostgreSQL with the aliases in lower case and with smallint,
        /// boolean and numeric values; BaseModel maps them onto the entity by name through JSON.
        /// </summary>
        [Fact]
        public void RegisterRowIsMappedOntoTheCashboxByAlias()
        {
            // Column names are the lower-case aliases and column types match what the database
            // returns, so the mapping is checked against real row shapes.
            var table = new DataTable();
            table.Columns.Add("cashboxcode", typeof(string));
            table.Columns.Add("name", typeof(string));
            table.Columns.Add("fiscal", typeof(short));
            table.Columns.Add("setcashdrawer", typeof(short));
            table.Columns.Add("cashpayment", typeof(bool));
            table.Columns.Add("quaberixconnected", typeof(bool));
            table.Columns.Add("percentyes", typeof(decimal));
            table.Columns.Add("usenotecode", typeof(string));
            // Fiscal and cash drawer arrive as smallint 1 and 2 and are expected to land on the
            // int properties as the matching enum values.
            table.Rows.Add("001", "Caja 1", (short)1, (short)2, true, false, 12.5m, "002");

            // The builder is private and static, so it is found through reflection and closed over
            // Cashbox before being invoked with no instance.
            MethodInfo build = typeof(BaseModel).GetMethod("BuildResponseFromDataTable", BindingFlags.NonPublic | BindingFlags.Static)
                .MakeGenericMethod(typeof(Cashbox));
            var response = (Response<Cashbox>)build.Invoke(null, new object[] { table });

            Cashbox cashbox = Assert.Single(response.ReturnedObjectList);
            Assert.Equal("001", cashbox.CashboxCode);
            Assert.Equal("Caja 1", cashbox.Name);
            Assert.Equal((int)Cashbox.FiscalPrinter.Fiscal, cashbox.Fiscal);
            Assert.Equal((int)Cashbox.CashDrawer.OnlyWhenAbort, cashbox.SetCashDrawer);
            Assert.True(cashbox.CashPayment);
            Assert.Equal(12.5m, cashbox.PercentYes);
            Assert.Equal("002", cashbox.UseNoteCode);
        }

        [Fact]
        public void TerminalSupplierFollowsTheConnectedTerminalWithQuaberixFirst()
        {
            // With both terminal flags set, QuaberixConnected decides and the id is 2. With only
            // CardNetConnected the id is 1. With neither, the id is 0 and the name is empty.
            var both = new Cashbox { QuaberixConnected = true, CardNetConnected = true };
            var cardNet = new Cashbox { CardNetConnected = true };
            var none = new Cashbox();

            Assert.True(both.IsVerifoneConnected);
            Assert.Equal(2, both.VoucherSupplierId);
            Assert.Equal("QUABERIX", both.VoucherSupplierName);
            Assert.Equal(1, cardNet.VoucherSupplierId);
            Assert.Equal("CARDNET", cardNet.VoucherSupplierName);
            Assert.False(none.IsVerifoneConnected);
            Assert.Equal(0, none.VoucherSupplierId);
            Assert.Equal(string.Empty, none.VoucherSupplierName);
        }

        [Fact]
        public void CreditInvoicesUseTheCreditCopies()
        {
            // The invoice type picks which copy count applies: credit gives 2 and cash gives 1.
            var cashbox = new Cashbox { CreditInvoiceCopies = 2, CashInvoiceCopies = 1 };

            Assert.Equal(2, cashbox.GetPrintCopies((int)Constants.InvoiceType.Credit));
            Assert.Equal(1, cashbox.GetPrintCopies((int)Constants.InvoiceType.Cash));
        }

        /// <summary>
        /// Fiscal comments read cashier, company-settings and cost-center fields by name.
        /// </summary>
        [Fact]
        public void FiscalCommentFieldsAreReadByPropertyName()
        {
            Assert.Equal("Ana", new Cashier { Name = "Ana" }.GetValue("Name"));
            Assert.Equal("Sin cambios", new CompanySettings { ReturnPolicy = "Sin cambios" }.GetValue("ReturnPolicy"));
            Assert.Equal("809-555-0101", new CostCenter { Phones = "809-555-0101" }.GetValue("Phones"));
            // An unknown property name throws NullReferenceException instead of returning a value.
            Assert.Throws<NullReferenceException>(() => new Cashier().GetValue("Missing"));
        }

        [Fact]
        public void PreBalancingTotalAddsTheCountedValues()
        {
            // Credit and Returns are set to 999 so that counting either one would change the total
            // visibly.
            var count = new CashierPreBalancing
            {
                Cash = 1000m, OtherCurrencies = 580m, Card = 250m, Cheque = 100m,
                Deposits = 50m, Expenses = 20m, BonoClub = 10m, Credit = 999m, Returns = 999m
            };

            // 1000 + 580 + 250 + 100 + 50 + 20 + 10 = 2010, so Credit and Returns are left out of
            // the total.
            Assert.Equal(2010m, count.Total);
        }

        [Fact]
        public void FiscalPrinterPaymentListHoldsEveryTypeAtZero()
        {
            var payments = new FiscalPayments().FillPaymentList();

            // One entry per payment type, numbered 1 to 11, each with a zero amount.
            Assert.Equal(11, payments.Count);
            for (int type = 1; type <= 11; type++)
                Assert.Equal(0m, Assert.Single(payments, p => p.TipoPago == type).MontoPago);
        }

        [Fact]
        public void ConfiguredFiscalCommentPrintsItsValueBoldWhenStyledN()
        {
            // Style "N" sets bold and an empty style leaves it off; the barcode flag and type are
            // copied across and the comment is marked to print.
            var bold = new FiscalFCommentsList(new FiscalComment { Value = "GRACIAS", Style = "N", IsBarcode = true, BarcodeType = 4 });
            var plain = new FiscalFCommentsList(new FiscalComment { Value = "VUELVA", Style = "" });

            Assert.Equal("GRACIAS", bold.Texto);
            Assert.True(bold.Negrita);
            Assert.True(bold.CodigoBarra);
            Assert.Equal(4, bold.TipoCodigoBarra);
            Assert.True(bold.Imprime);
            Assert.False(plain.Negrita);
        }

        /// <summary>
        /// A net-priced line (Net "N") takes no discount, so its tax is charged, and refunded, on
        /// the whole price.
        /// </summary>
        [Fact]
        public void NetPricedLineIsTaxedOnItsWholePriceOnTheSaleAndTheReturn()
        {
            // Without the net flag, the 10% discount would cut the base to 180 and the tax to
            // 32.4; priced net, the tax is 18% of 200, which is 36.
            var sold = new InvoiceDetailTemporary { GrossPrice = 200m, Quantity = 1, DiscountPercent = 10, TaxPercent = 18, Net = "N", Tax = "S" };
            var returned = new InvoiceReturnDetail { GrossPrice = 200m, Quantity = 1, DiscountPercent = 10, TaxPercent = 18, Net = "N", Tax = "S" };
            sold.Recalculate();
            returned.Recalculate();

            Assert.Equal(36m, sold.TaxAmount);
            Assert.Equal(36m, returned.TaxAmount);
        }
    }
}
