using System;
using System.Linq;
using System.Threading.Tasks;
using BusinessLayer.Repositories.POS;
using Entities.POS;
using Npgsql;

namespace DorneRo.Tests
{
    /// <summary>
    /// The database that database/setup.sh loads, reached through the program's default
    /// connection settings, and the session state the login chain leaves behind (seeded user
    /// ADMIN/1234, company 01, cashier 01, cashbox 01).
    /// </summary>
    static class Session
    {
        const string ConnectionString = "Host=localhost;Port=5432;Username=postgres;Password=postgres;Database=dornero";

        public static object Sql(string sql, params (string, object)[] parameters)
        {
            using (var connection = new NpgsqlConnection(ConnectionString))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    foreach (var (name, value) in parameters)
                        command.Parameters.AddWithValue(name, value);
                    return command.ExecuteScalar();
                }
            }
        }

        public static void CloseShifts() =>
            Sql("DELETE FROM inv_factura_temporal; DELETE FROM bitacora_cuadres; DELETE FROM inv_cuadres; UPDATE inv_cajas SET caja_seccuadreexpress = 1 WHERE caja_cod = '01'");

        /// <summary>
        /// Runs on a pool thread and waits: the tests then create every form on their own thread,
        /// whose WinForms synchronization context a test's await would otherwise capture.
        /// </summary>
        public static void LogIn() => Task.Run(LogInAsync).GetAwaiter().GetResult();

        private static async Task LogInAsync()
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
            AppRepository.sequenceSettings = (await SequenceSettingsRepository.Get()).ReturnedObject;
            AppRepository.SetCurrencies((await CurrencyRepository.GetCurrencies()).ReturnedObjectList);
            AppRepository.invoiceDate = DateTime.Today;
            InvoiceTemporaryRepository.InitializeTemporarySale();
        }
    }
}
