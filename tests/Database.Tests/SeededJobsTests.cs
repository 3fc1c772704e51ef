using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;
using Entities.POS;
using Npgsql;
using Xunit;

namespace Database.Tests
{
    /// <summary>
    /// Rules that the seeded rows let a cashier reach, run through the repositories the sale screen
    /// calls. Each test leaves the rows as it found them.
    /// </summary>
    public class SeededJobsTests
    {
        const string ConnectionString = "Host=localhost;Port=5432;Username=postgres;Password=postgres;Database=dornero";

        static object Scalar(string sql, params (string, object)[] parameters)
        {
            using var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            using var command = new NpgsqlCommand(sql, connection);
            foreach (var (name, value) in parameters)
                command.Parameters.AddWithValue(name, value);
            return command.ExecuteScalar();
        }

        static async Task LogIn()
        {
            SettingsRepository.SetSettings();
            AppRepository.user = (await UserRepository.Get("ADMIN", "1234")).ReturnedObject;
            AppRepository.company = (await CompanyRepository.GetDefault()).ReturnedObject;
            AppRepository.generalSettings = (await GeneralSettingsRepository.Get()).ReturnedObject;
            AppRepository.companySettings = (await CompanySettingsRepository.Get()).ReturnedObject;
            AppRepository.cashier = (await CashierRepository.Get(AppRepository.company.CompanyCatalogCode, AppRepository.user.CashierCode)).ReturnedObject;
            AppRepository.cashbox = (await CashboxRepository.GetAll(AppRepository.company.CompanyCatalogCode)).ReturnedObjectList.First();
            AppRepository.cashboxBalancing = new CashboxBalancing { CashboxCode = AppRepository.cashbox.CashboxCode, CashierCode = AppRepository.cashier.CashierCode };
            AppRepository.costCenter = (await CostCenterRepository.Get()).ReturnedObject;
            AppRepository.SetCurrencies((await CurrencyRepository.GetCurrencies()).ReturnedObjectList);
            AppRepository.invoiceDate = DateTime.Today;
            InvoiceTemporaryRepository.InitializeTemporarySale();
        }

        /// <summary>
        /// A cash sale with the seeded loyalty card, whose type earns a point for each RD$100,
        /// records the points it earns, and the next lookup of the card shows them.
        /// </summary>
        [Fact]
        public async Task ASaleWithALoyaltyCard_RecordsItsPoints_AndTheNextLookupShowsThem()
        {
            await LogIn();
            var customer = (await CustomerRepository.GetCustomerByLoyaltyCardCode("7000000001")).ReturnedObject;
            int points = customer.LoyaltyCard.GeneratedPoints;
            var sale = AppRepository.invoiceHeaderTemporary;
            var line = (await InvoiceTemporaryRepository.InsertDetail((await ProductRepository.GetByReference("1001")).ReturnedObject, 2)).ReturnedObject;
            // AddDetail numbers the line again, so the serial to delete is kept first.
            int serial = (int)line.DetailId;
            try
            {
                sale.AddDetail(line);
                sale.SetPreferencialCustomer(customer, customer.LoyaltyCard);
                sale.InvoiceCode = "T-LC1";
                sale.Recalculate();

                var recorded = await LoyaltyCardRepository.SetPreferencialCustomerPoints();

                Assert.False(recorded.Error, recorded.ResponseError?.Message);
                Assert.True(sale.InvoiceEarnedPoints > 0);
                var again = (await CustomerRepository.GetCustomerByLoyaltyCardCode("7000000001")).ReturnedObject;
                Assert.Equal(points + sale.InvoiceEarnedPoints, again.LoyaltyCard.GeneratedPoints);
            }
            finally
            {
                Scalar("DELETE FROM cxc_mov_tarpref WHERE mov_codigo = 'T-LC1'");
                Scalar("DELETE FROM inv_factura_temporal WHERE item_serial = @serial", ("serial", serial));
            }
        }

        /// <summary>
        /// A card type with a permanent discount from a minimum amount never lowers a higher
        /// global discount already on the sale.
        /// </summary>
        [Fact]
        public async Task ALoyaltyCardDiscountFromAMinimumAmount_KeepsAHigherGlobalDiscount()
        {
            await LogIn();
            var customer = (await CustomerRepository.GetCustomerByLoyaltyCardCode("7000000001")).ReturnedObject;
            var sale = AppRepository.invoiceHeaderTemporary;
            var line = (await InvoiceTemporaryRepository.InsertDetail((await ProductRepository.GetByReference("1002")).ReturnedObject, 2)).ReturnedObject;
            // AddDetail numbers the line again, so the serial to delete is kept first.
            int serial = (int)line.DetailId;
            Scalar("UPDATE cxc_config_tarpref SET generar_descuento = true, desc_fijo = true, porc_descfijo = 3, monto_minimo_para_descuento = 100 WHERE codigo_tiptar = 1");
            try
            {
                sale.AddDetail(line);
                sale.SetPreferencialCustomer(customer, customer.LoyaltyCard);
                sale.InvoiceCode = "T-LC2";
                sale.SetGlobalDiscount(10, false);
                sale.Recalculate();

                var recorded = await LoyaltyCardRepository.SetPreferencialCustomerPoints();

                Assert.False(recorded.Error, recorded.ResponseError?.Message);
                Assert.Equal(10m, sale.GlobalDiscountPercent);
            }
            finally
            {
                Scalar("UPDATE cxc_config_tarpref SET generar_descuento = false, desc_fijo = false, porc_descfijo = 0, monto_minimo_para_descuento = 0 WHERE codigo_tiptar = 1");
                Scalar("DELETE FROM cxc_mov_tarpref WHERE mov_codigo = 'T-LC2'");
                Scalar("DELETE FROM inv_factura_temporal WHERE item_serial = @serial", ("serial", serial));
            }
        }

        /// <summary>
        /// A sale of the exempt product beside a taxed one is signed for the whole invoice total.
        /// The stand-in signing service keeps every e-NCF it signed, so the test signs a number
        /// taken from the clock.
        /// </summary>
        [Fact]
        public async Task AnECfSaleWithAnExemptLine_IsSignedForTheInvoiceTotal()
        {
            await LogIn();
            int sequence = (int)(DateTime.UtcNow.Ticks / TimeSpan.TicksPerSecond % 90000);
            Scalar("UPDATE dgii.secuencia_cfe SET secuencia_actual = @sequence WHERE tipo = '32'", ("sequence", sequence));
            var serials = new List<int>();
            try
            {
                foreach (var reference in new[] { "1001", "2001" })
                {
                    var product = (await ProductRepository.GetByReference(reference)).ReturnedObject;
                    var line = (await InvoiceTemporaryRepository.InsertDetail(product, 1)).ReturnedObject;
                    serials.Add((int)line.DetailId);
                    AppRepository.invoiceHeaderTemporary.AddDetail(line);
                }

                var encf = await EncfRepository.GetEncfSequence("32");

                Assert.False(encf.Error, encf.ResponseError.Message);
                Assert.Equal(250m, AppRepository.invoiceHeaderTemporary.Amount);
                Assert.Contains("MontoTotal=250.00", encf.ReturnedObject.EcfSignResult.Data.url);
            }
            finally
            {
                Scalar("UPDATE dgii.secuencia_cfe SET secuencia_actual = 0 WHERE tipo = '32'");
                Scalar("DELETE FROM inv_factura_temporal WHERE item_serial = ANY(@serials)", ("serials", serials.ToArray()));
            }
        }
    }
}
