/*
 * Signs an invoice through the signing server named in the setting of company 0001, and checks
 * what a first and a repeated signing return. Core must be initialized before EncfUtils.Sign is
 * used. NewSale builds a fresh invoice each time, with an ecf number taken from the clock.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using BellaDex;
using MiroVia;
using Xunit;

namespace Servers.Tests
{
    // Needs the e-CF signing stand-in running (stubs/servers.sh start) and the database that
    // database/setup.sh loads, whose company 0001 setting points at it.
    public class EtaxcoreTests
    {
        // The stand-in keeps its records between runs, so each test signs a number not used before.
        private static Invoice NewSale() => new Invoice
        {
            ecf = "E31" + (DateTime.UtcNow.Ticks % 10000000000L).ToString().PadLeft(10, '0'),
            ecfType = "31",
            incomeType = "01",
            sequenceExpDate = "2027-12-31",
            paymentCondition = "1",
            invoiceNumber = "00010000000123",
            issueDate = DateTime.Today.ToString("yyyy-MM-dd"),
            buyerRnc = "130222334",
            buyerBusinessName = "DISTRIBUIDORA CARIBE AZUL SRL",
            totalTaxedAmount = 100m, totalItbis1 = 100m, itbisRate1 = 18, totalItbisRate1 = 18m, totalItbisAmount = 18m,
            invoiceTotalAmount = 118m, totalDueAmount = 118m,
            items = new List<Item> { new Item { itemDescription = "CEMENTO GRIS", itemQuantity = 1, unitMeasure = 43, itemUnitPrice = 100m, itemAmount = 100m, taxCategory = 1 } },
            payments = new List<Payment> { new Payment { type = 1, amount = 118m } }
        };

        [Fact]
        public async Task SaleIsSignedThroughTheCompanySettingAndRefusedWhenSentAgain()
        {
            // Core.Initialize must succeed before EncfUtils is used; 5432 is the usual PostgreSQL
            // port.
            var core = new Core("localhost", "5432", "postgres", "postgres", "dornero");
            Assert.True(core.Initialize().IsSuccess);
            // NewSale keeps the last ten digits of the UTC tick count, zero-padded, so a tick
            // count ending in 0000001234 gives E310000001234.
            var invoice = NewSale();

            var signed = (await core.EncfUtils.Sign("0001", invoice)).Data;

            Assert.Equal(200, signed.statusCode);
            Assert.Equal(invoice.ecf, signed.ecf);
            // The security code is six uppercase hex digits and must also appear in the returned
            // URL, next to the number.
            Assert.Matches("^[0-9A-F]{6}$", signed.code);
            Assert.Equal(DateTime.Today, signed.DateTime.Date);
            Assert.Contains($"ENCF={invoice.ecf}", signed.url);
            Assert.Contains($"CodigoSeguridad={signed.code}", signed.url);

            // Signing the same number again is refused with status 400, an error that names the
            // number, and an empty code.
            var again = (await core.EncfUtils.Sign("0001", invoice)).Data;
            Assert.Equal(400, again.statusCode);
            Assert.Contains(invoice.ecf, again.error);
            Assert.Equal("", again.code);
        }
    }
}
