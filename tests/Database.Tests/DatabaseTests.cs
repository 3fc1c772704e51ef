/*
 * Tests the program's data access against a live PostgreSQL database in two ways: through the
 * BusinessLayer repositories and models, and through BellaDex's Core, which gets its connection
 * from explicit arguments. LogIn fills AppRepository's static session fields before the repository
 * and model calls. Scalar reads or changes rows directly, both to set up a case and to check what
 * the code under test wrote. Any test that changes seeded rows does so inside try and puts them
 * back in finally, because later tests expect exact seeded values such as the next NCF number.
 */
using System;
using System.Threading.Tasks;
using BellaDex;
using BusinessLayer.Repositories.POS;
using Entities.POS;
using Npgsql;
using Xunit;

namespace Database.Tests
{
    /// <summary>
    /// Runs against the database that database/setup.sh loads (schema.sql + seed.sql), reached
    /// through the program's default connection settings. Each test leaves the rows as it found them.
    /// </summary>
    public class DatabaseTests
    {
        /// <summary>
        /// The Core constructor calls below pass the same host, port, user, password and database,
        /// so a change here must be made there too.
        /// </summary>
        const string ConnectionString = "Host=localhost;Port=5432;Username=postgres;Password=postgres;Database=dornero";

        /// <summary>
        /// Opens a new connection for each call and returns the first column of the first row.
        /// UPDATE, INSERT and DELETE return null, which the callers ignore. One string may hold
        /// several statements separated by semicolons. The .NET type follows the column: count(*)
        /// gives a long, numeric gives a decimal and string_agg gives a string.
        /// </summary>
        static object Scalar(string sql)
        {
            using var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            using var command = new NpgsqlCommand(sql, connection);
            return command.ExecuteScalar();
        }

        /// <summary>
        /// SetSettings runs first because it fills the connection settings that the later lookups
        /// need. If the seeded ADMIN user or the default company is not found, the field is left
        /// null and the tests fail later, on the null.
        /// </summary>
        static async Task LogIn()
        {
            SettingsRepository.SetSettings();
            AppRepository.user = (await UserRepository.Get("ADMIN", "1234")).ReturnedObject;
            AppRepository.company = (await CompanyRepository.GetDefault()).ReturnedObject;
            AppRepository.generalSettings = (await GeneralSettingsRepository.Get()).ReturnedObject;
            AppRepository.companySettings = (await CompanySettingsRepository.Get()).ReturnedObject;
        }

        [Fact]
        public async Task Login_FindsTheSeededUserAndCompany_AndRefusesAWrongPassword()
        {
            await LogIn();

            Assert.Equal("01", AppRepository.user.CashierCode);
            Assert.Equal("0001", AppRepository.company.CompanyCatalogCode);
            Assert.NotNull(AppRepository.generalSettings);
            // A wrong password is a lookup that finds nothing, not a failure: Error stays false
            // and only ReturnedObject is null.
            var wrong = await UserRepository.Get("ADMIN", "4321");
            Assert.False(wrong.Error);
            Assert.Null(wrong.ReturnedObject);
        }

        [Fact]
        public async Task OpenCashboxBalancing_OpensAShift_AndRefusesASecondOneForTheSameCashbox()
        {
            await LogIn();
            try
            {
                // The cashier name contains a single quote, so this opening succeeds only if the
                // name reaches the database without breaking the statement.
                var first = await CashboxBalancingRepository.OpenCashboxBalancing(
                    new CashboxBalancing("01", "01", "CAJERO O'NEIL", DateTime.Today, 500m, "PC1", "tester", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "01"));
                Assert.False(first.Error, first.ResponseError?.Message);
                // count(*) is bigint, so Scalar returns a boxed long; comparing it with an int 1
                // would fail.
                Assert.Equal(1L, Scalar("SELECT count(*) FROM inv_cuadres WHERE caja_cod = '01' AND cuad_cierre = 'A'"));

                // The second opening is for the same cashbox, "01", from another PC. It must be
                // refused, and the Spanish message text is checked.
                var second = await CashboxBalancingRepository.OpenCashboxBalancing(
                    new CashboxBalancing("01", "01", "CAJERO PRINCIPAL", DateTime.Today, 500m, "PC2", "tester", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "01"));
                Assert.True(second.Error);
                Assert.Contains("tiene un turno activo", second.ResponseError.Message);
            }
            finally
            {
                // Cleanup is keyed only on PC1, because the PC2 opening is expected to be refused
                // and to write nothing.
                Scalar("DELETE FROM bitacora_cuadres WHERE terminal = 'PC1'; DELETE FROM inv_cuadres WHERE cuad_pc_apertura = 'PC1'");
            }
        }

        [Fact]
        public async Task NcfGenerate_GivesTheNextNcfOfTheType()
        {
            // Initialize must run before NcfUtils is used.
            var core = new Core("localhost", "5432", "postgres", "postgres", "dornero");
            core.Initialize();
            try
            {
                // Two calls with the same arguments give consecutive numbers, 00000001 and then
                // 00000002 after B02, so each call advances the stored sequence.
                var first = await core.NcfUtils.Generate("0001", "01", "02", DateTime.Today, true);
                var second = await core.NcfUtils.Generate("0001", "01", "02", DateTime.Today, true);

                Assert.True(first.IsSuccess, first.ErrorMessage);
                Assert.Equal("B0200000001", first.Data.NcfNumber);
                Assert.Equal("B0200000002", second.Data.NcfNumber);
            }
            finally
            {
                // This resets the type's sequence so that the next run again starts at
                // B0200000001, which the assertions require.
                Scalar("UPDATE dgii.d_secuenciancf_02 SET secuencia_actual = 1");
            }
        }

        [Fact]
        public async Task NcfGenerate_ForARangeSharedByCashbox_SkipsTheNumberAlreadyIssued()
        {
            var core = new Core("localhost", "5432", "postgres", "postgres", "dornero");
            core.Initialize();
            try
            {
                // Setup turns on per-cashbox distribution for the range with id 2, sets cashbox
                // 01's type-02 sequence to 1, and adds a sale that already carries B0200000001.
                // Generate must therefore pass over that number.
                Scalar("UPDATE dgii.h_secuenciancf SET distribuir_por_caja = true WHERE id = 2; UPDATE dgii.d_secuenciancf_caja_01 SET secuencia_actual = 1 WHERE tipo_ncf = '02'; " +
                       "INSERT INTO vtas.h_ventas (cia_codigo, mov_codigo, numcen, mov_fecha, mov_ncf) VALUES ('0001', 'NCFTEST', '01', CURRENT_DATE, 'B0200000001')");

                var next = await core.NcfUtils.Generate("0001", "01", "02", DateTime.Today, true);

                Assert.True(next.IsSuccess, next.ErrorMessage);
                Assert.Equal("B0200000002", next.Data.NcfNumber);
            }
            finally
            {
                // This restores the state that the other tests assume: the cashbox 01 type-02
                // sequence at 0 and distribution off.
                Scalar("DELETE FROM vtas.h_ventas WHERE mov_codigo = 'NCFTEST'; UPDATE dgii.d_secuenciancf_caja_01 SET secuencia_actual = 0 WHERE tipo_ncf = '02'; UPDATE dgii.h_secuenciancf SET distribuir_por_caja = false WHERE id = 2");
            }
        }

        [Fact]
        public async Task NcfValidation_FindsAPaymentsAbroadNumberAlreadyInPayables()
        {
            await LogIn();
            var core = new Core("localhost", "5432", "postgres", "postgres", "dornero");
            core.Initialize();
            try
            {
                // Adds a payables invoice that already uses B1700000001. Both the Core validation
                // and the BusinessLayer validation must report it, each as a non-null result.
                Scalar("INSERT INTO cxp_facturas (cia_codigo, fact_codigo, fact_fecha, fact_ncf, fact_tipo) VALUES ('0001', 'NCFTEST', CURRENT_DATE, 'B1700000001', 'FP')");

                Assert.NotNull(await Core.NcfModel.ValidateNcf("0001", "B1700000001", "17"));
                Assert.NotNull((await new BusinessLayer.Models.POS.NcfModel().ValidateNcfSequence("0001", "B1700000001", "17")).ReturnedObject);
            }
            finally
            {
                Scalar("DELETE FROM cxp_facturas WHERE fact_codigo = 'NCFTEST'");
            }
        }

        [Fact]
        public async Task NcfSequenceUpdate_OfANumberAlreadyAdvancedPastChangesNothing()
        {
            await LogIn();
            try
            {
                var model = new BusinessLayer.Models.POS.NcfModel();
                // The first call leaves the cashbox sequence at 2. The same call again changes no
                // row and gives a null ReturnedObject, so repeating the update is a no-op.
                var first = await model.UpdateCashboxSequence("01", "02", 2, 1);
                var second = await model.UpdateCashboxSequence("01", "02", 2, 1);

                Assert.Equal(2, first.ReturnedObject.CurrentSequence);
                Assert.Null(second.ReturnedObject);
            }
            finally
            {
                Scalar("UPDATE dgii.d_secuenciancf_caja_01 SET secuencia_actual = 0 WHERE tipo_ncf = '02'");
            }
        }

        [Fact]
        public async Task AdvancePayment_KeepsItsCentsUnderACommaDecimalCulture()
        {
            await LogIn();
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                // es-ES writes decimals with a comma, so 100.50 formatted under this culture would
                // read "100,50". The stored values show whether the amounts reach the database
                // unaffected by the culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-ES");
                var payment = new AdvancePayment { CompanyCode = "0001", TransactionCode = "AD", DocumentCode = "ADVTEST", DocumentDate = DateTime.Today, Amount = 100.50m, Balance = 100.50m,
                    CustomerCode = "000003", CustomerName = "JUAN PEREZ", CostCenterCode = "01", CurrencyId = 1, CurrencyRate = 1.25m };

                var response = await new BusinessLayer.Models.POS.AdvancePaymentModel().InsertHeader(payment);

                Assert.False(response.Error, response.ResponseError?.Message);
                // The column comes back as a decimal, and decimal equality ignores scale, so
                // 100.50 from the database equals 100.5m.
                Assert.Equal(100.5m, Scalar("SELECT mov_monto FROM cxc_adelantos WHERE mov_codigo = 'ADVTEST'"));
                Assert.Equal(1.25m, Scalar("SELECT mov_tasa FROM cxc_adelantos WHERE mov_codigo = 'ADVTEST'"));
            }
            finally
            {
                // The previous culture is restored first, so that later code on this thread
                // formats numbers as before.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                Scalar("DELETE FROM cxc_adelantos WHERE mov_codigo = 'ADVTEST'");
            }
        }

        [Fact]
        public async Task ProductLookup_WithoutAPriceColumnFindsTheProduct()
        {
            await LogIn();

            // Assert.Single also fails if the lookup returns more than one product for the
            // reference.
            var response = await new BusinessLayer.Models.POS.ProductModel().Get("0001", "1001");

            Assert.False(response.Error, response.ResponseError?.Message);
            Assert.Equal("1001", Assert.Single(response.ReturnedObjectList).Reference);
        }

        [Fact]
        public async Task Currencies_TakeEachOneItsLatestRateFromTheHistory()
        {
            await LogIn();
            try
            {
                // mon_datetime 'TEST' marks these rows for cleanup. Currency 2 gets 58.25 dated
                // today, which GetCurrencies must pick up as that currency's rate.
                Scalar("INSERT INTO inv_hist_mone (cia_codigo, mon_datetime, mon_factor, mon_fecha, mon_id, mon_tasa) VALUES " +
                       "('0001', 'TEST', '*', CURRENT_DATE, 1, 1), ('0001', 'TEST', '*', CURRENT_DATE, 2, 58.25)");

                var currencies = await CurrencyRepository.GetCurrencies();

                Assert.False(currencies.Error, currencies.ResponseError?.Message);
                Assert.Equal(58.25m, Assert.Single(currencies.ReturnedObjectList, c => c.CurrencyId == 2).Rate);
            }
            finally
            {
                Scalar("DELETE FROM inv_hist_mone WHERE mon_datetime = 'TEST'");
            }
        }

        /// <summary>
        /// An update or delete that the database refuses comes back as an error, on its own
        /// connection and inside a transaction, so that a caller rolls back instead of going on.
        /// </summary>
        [Fact]
        public async Task AnUpdateOrDeleteTheDatabaseRefuses_ComesBackAsAnError()
        {
            await LogIn();
            var settings = AppRepository.GetSettings();

            // The database refuses to evaluate this expression on the column, so the update fails
            // when it runs in the database, not in C#. It runs outside any transaction.
            var update = await DataLayer.BaseModel.Update<Product>(settings, "UPDATE inv_productos SET prod_apartado = prod_apartado + 'x' WHERE prod_referencia = '1001'");
            Assert.True(update.Error);
            // The delete runs inside a transaction that is always rolled back, so nothing it might
            // remove stays removed.
            DataLayer.BaseModel.BeginTransacction(settings);
            try
            {
                var delete = await DataLayer.BaseModel.Delete<Product>(settings, "DELETE FROM inv_productos WHERE prod_apartado + 'x' > 0");
                Assert.True(delete.Error);
            }
            finally
            {
                DataLayer.BaseModel.RollBack();
            }
        }

        [Fact]
        public void FnEditar_UpdatesTheRowThatExists_AndInsertsOneThatDoesNot()
        {
            try
            {
                // Cashier 01 exists, so the SET part is applied and the insert values, with
                // 'OTRO', go unused. Cashier 02 does not exist, so the row is inserted with
                // 'CAJERO DOS'.
                Scalar("SELECT FN_EDITAR('inv_cajeros',' caje_nombre = ''CAJERO UNO''','','',' cia_codigo = ''0001'' AND caje_codigo = ''01''','cia_codigo, caje_codigo, caje_nombre','''0001'', ''01'', ''OTRO''','','')");
                Scalar("SELECT FN_EDITAR('inv_cajeros',' caje_nombre = ''CAJERO DOS''','','',' cia_codigo = ''0001'' AND caje_codigo = ''02''','cia_codigo, caje_codigo, caje_nombre','''0001'', ''02'', ''CAJERO DOS''','','')");

                // string_agg joins every matching name, so a duplicated row would read "CAJERO
                // UNO,CAJERO UNO" and fail the check.
                Assert.Equal("CAJERO UNO", Scalar("SELECT string_agg(caje_nombre, ',') FROM inv_cajeros WHERE caje_codigo = '01'"));
                Assert.Equal("CAJERO DOS", Scalar("SELECT string_agg(caje_nombre, ',') FROM inv_cajeros WHERE caje_codigo = '02'"));
            }
            finally
            {
                // The inserted cashier is removed and cashier 01 gets back the seeded name that
                // the cashbox test also uses.
                Scalar("DELETE FROM inv_cajeros WHERE caje_codigo = '02'; UPDATE inv_cajeros SET caje_nombre = 'CAJERO PRINCIPAL' WHERE caje_codigo = '01'");
            }
        }
    }
}
