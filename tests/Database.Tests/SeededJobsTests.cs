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

        [Fact]
        public async Task ACreditNoteTypedByItsNumber_IsReducedByTheAmountApplied()
        {
            await LogIn();
            var filter = new Filter(AppRepository.company.CompanyCode, AppRepository.costCenter.CostCenterCode) { TransactionCode = "NC", SearchByCodeOrId = 1, DocumentCode = "0100000001" };
            var note = (await PaymentDocumentsRepository.GetDocument(filter, AppRepository.DocumentType.CreditNotes)).ReturnedObject;
            decimal balance = note.Balance;
            try
            {
                note.AmountToApply = 100m;
                AppRepository.invoiceHeaderTemporary.PaymentDocuments = new List<PaymentDocument> { note };
                await PaymentDocumentsRepository.UpdateAllPaymentDocumentsBalance();

                Assert.Equal(balance - 100m, (decimal)Scalar("SELECT mov_balance FROM cxc_mov_head WHERE mov_transaccion = 'NC' AND mov_codigo = @code", ("code", note.DocumentCode)));
            }
            finally
            {
                Scalar("UPDATE cxc_mov_head SET mov_balance = @balance WHERE mov_transaccion = 'NC' AND mov_codigo = @code", ("balance", balance), ("code", note.DocumentCode));
            }
        }

        [Fact]
        public async Task EachGiftCardSold_GetsItsOwnId()
        {
            await LogIn();
            var first = new GiftCard { CompanyCode = AppRepository.company.CompanyCustomerCatalogCode, GiftCardStatus = "A" };
            var second = new GiftCard { CompanyCode = AppRepository.company.CompanyCustomerCatalogCode, GiftCardStatus = "A" };
            try
            {
                await GiftCardRepository.GenerateGiftCard(first);
                await GiftCardRepository.GenerateGiftCard(second);

                Assert.NotEqual(first.GiftCardId, second.GiftCardId);
                Assert.Equal(2L, Scalar("SELECT count(DISTINCT codigo_giftcard) FROM cxc_giftcard"));
            }
            finally
            {
                Scalar("DELETE FROM cxc_giftcard");
            }
        }

        /// <summary>
        /// A weight barcode names no product by itself: the search answers with nothing, and no
        /// error, so the sale screen goes on to read the barcode as a weighed product's.
        /// </summary>
        [Fact]
        public async Task AWeightBarcode_FindsNoProductAndNoError()
        {
            await LogIn();

            var found = await ProductRepository.Get("2003001012506", "p.prod_precio1");

            Assert.False(found.Error, found.ResponseError?.Message);
            Assert.Empty(found.ReturnedObjectList ?? new List<Product>());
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
            try
            {
                foreach (var reference in new[] { "1001", "2001" })
                {
                    var product = (await ProductRepository.GetByReference(reference)).ReturnedObject;
                    AppRepository.invoiceHeaderTemporary.AddDetail((await InvoiceTemporaryRepository.InsertDetail(product, 1)).ReturnedObject);
                }

                var encf = await EncfRepository.GetEncfSequence("32");

                Assert.False(encf.Error, encf.ResponseError.Message);
                Assert.Equal(250m, AppRepository.invoiceHeaderTemporary.Amount);
                Assert.Contains("MontoTotal=250.00", encf.ReturnedObject.EcfSignResult.Data.url);
            }
            finally
            {
                Scalar("UPDATE dgii.secuencia_cfe SET secuencia_actual = 0 WHERE tipo = '32'; DELETE FROM inv_factura_temporal");
            }
        }
    }
}
