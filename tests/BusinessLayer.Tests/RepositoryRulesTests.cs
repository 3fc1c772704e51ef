using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;
using Entities;
using Entities.POS;
using Xunit;

namespace BusinessLayer.Tests
{
    /// <summary>
    /// Rules of the repositories that need no database. They share AppRepository's static
    /// session state, so they live in one class and run one after another.
    /// </summary>
    public class RepositoryRulesTests
    {
        /// <summary>
        /// Start of the program: the settings shipped beside it are read whole and the connection
        /// and log sections are then filled from the local application settings.
        /// </summary>
        [Fact]
        public void SetSettingsReadsTheShippedFileAndFillsTheConnection()
        {
            AppRepository.settings = null;

            SettingsRepository.SetSettings();

            Assert.Equal("es-DO", SettingsRepository.GetLanguage());
            Assert.NotEmpty(SettingsRepository.GetBills());
            Assert.NotNull(AppRepository.settings.ScaleSettings);
            Assert.Equal(CustomLibrary.Properties.Settings.Default.ConnectionHost, AppRepository.settings.Connection.Server);
            Assert.Equal(CustomLibrary.Properties.Settings.Default.LogFilePath, AppRepository.settings.log.FilePath);
        }

        /// <summary>
        /// The fiscal type of a sale is looked up in the e-CF catalogue only when both the company
        /// and the cashbox bill electronically; otherwise in the NCF catalogue.
        /// </summary>
        [Fact]
        public void NcfTypeLookupsFollowTheElectronicBillingFlags()
        {
            AppRepository.settings = new Settings { Connection = new Connection { Server = "127.0.0.1", Port = "5432", UserId = "u", Password = "p", Database = "d", MinPoolSize = "1", MaxPoolSize = "5" } };
            AppRepository.company = new Company { ElectronicBilling = true };
            AppRepository.cashbox = new Cashbox { ElectronicBilling = false };

            Assert.Equal("01", NcfRepository.GetNcfTypeCode(1));
            Assert.Equal("14", NcfRepository.GetNcfTypeCode(3));
            Assert.Equal(string.Empty, NcfRepository.GetNcfTypeCode(99));
            Assert.Equal(new[] { 1, 2, 3, 4 }, NcfRepository.GetNcfTypesForPos().Select(t => t.Id).OrderBy(i => i));

            AppRepository.cashbox.ElectronicBilling = true;

            Assert.Equal("31", NcfRepository.GetNcfTypeCode(1));
            Assert.Equal("44", NcfRepository.GetNcfTypeCode(3));
        }

        [Fact]
        public void GetCurrencyHandsOutACopy()
        {
            AppRepository.SetCurrencies(new List<Currency> { new Currency { CurrencyId = 1, Rate = 1m, FunctionalCurrency = true }, new Currency { CurrencyId = 2, Rate = 60m } });

            Currency copy = AppRepository.GetCurrency(2);
            copy.Rate = 0m;

            Assert.Equal(60m, AppRepository.currencies.Single(c => c.CurrencyId == 2).Rate);
            Assert.Null(AppRepository.GetCurrency(3));
        }

        /// <summary>
        /// With tickets off, or on but not for the POS, finalising a sale asks nothing of the
        /// database and gets an empty, error-free answer.
        /// </summary>
        [Fact]
        public async Task TicketsAreNotGeneratedWhenTheSettingsTurnThemOff()
        {
            foreach (var ticketsSettings in new[] { null, new TicketsSettings { Activated = false, GenerateTicketsPos = true }, new TicketsSettings { Activated = true, GenerateTicketsPos = false } })
            {
                AppRepository.ticketsSettings = ticketsSettings;

                Response<Tickets> response = await TicketsRepository.GenerateTickets(10);

                Assert.False(response.Error);
                Assert.Null(response.ReturnedObject);
            }
        }
    }
}
