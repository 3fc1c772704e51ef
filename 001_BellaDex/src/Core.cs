/*
 * Holds the library's shared setup. The constructors only decide how the DatabaseHelper is
 * created. Initialize builds the models and repositories and stores the repositories in static
 * fields. NcfUtils and EncfUtils read those static properties and the static initialized flag, so
 * Initialize must succeed once before any of their calls. Whichever Core instance called
 * Initialize last supplies the repositories that every caller uses.
 */
using System;
using CYVINIX_Utilities;
using MiroVia;
using MiroVia.Encf;
using BellaDex.Helpers;
using BellaDex.Models;
using BellaDex.Repositories;
using EncfType = MiroVia.Encf.EcfType;
using MiroVia.Ncf;

namespace BellaDex
{
    public class Core
    {
        private readonly DatabaseHelper databaseHelper;
        /// <summary>
        /// Static, so one successful Initialize on any Core instance enables NcfUtils and EncfUtils
        /// everywhere, and one failed call disables them for all instances.
        /// </summary>
        private static bool initialized = false;
        private static readonly string notInitializedMessage = "CYVINIX-Library not initialized.";

        private CompanyModel companyModel;

        /// <summary>
        /// These helpers hold no state of their own and read the static repositories below, so they
        /// only work after Initialize has succeeded.
        /// </summary>
        public NcfUtils NcfUtils = new NcfUtils();
        private NcfTypeModel ncfTypeModel;
        /// <summary>
        /// Static repositories are replaced on every Initialize call, so the DatabaseHelper of the
        /// most recent call is the one all callers use.
        /// </summary>
        private static NcfTypeRepository ncfTypeRepository;
        private static NcfModel ncfModel;
        private static NcfRepository ncfRepository;

        public EncfUtils EncfUtils = new EncfUtils();
        private EcfTypeModel ecfTypeModel;
        private static EcfTypeRepository ecfTypeRepository;
        private EcfSettingModel ecfSettingModel;
        private EncfModel encfModel;
        private static EncfRepository encfRepository;

        /// <summary>
        /// Leaves databaseHelper null, and Initialize passes that null to every model it builds.
        /// </summary>
        public Core()
        {
        }

        public Core(DatabaseHelper databaseHelper)
        {
            this.databaseHelper = databaseHelper;
        }

        public Core(string connectionString)
        {
            this.databaseHelper = new DatabaseHelper(connectionString);
        }

        public Core(string server, string port, string user, string password, string database)
        {
            this.databaseHelper = new DatabaseHelper(server, port, user, password, database);
        }

        public Core(string server, string port, string user, string password, string database, bool pooling, string minPoolSize, string maxPoolSize)
        {
            this.databaseHelper = new DatabaseHelper(server, port, user, password, database, pooling, minPoolSize, maxPoolSize);
        }

        /// <summary>
        /// companyModel and ecfSettingModel must exist before EncfRepository is built, because they
        /// are passed into it. initialized becomes true only after everything is built. An
        /// exception resets it to false and returns the message, but static repositories assigned
        /// before the throw stay in place.
        /// </summary>
        public Result<bool> Initialize() {
            try
            {
                this.companyModel = new CompanyModel(this.databaseHelper);

                this.ncfTypeModel = new NcfTypeModel();
                ncfTypeRepository = new NcfTypeRepository(this.ncfTypeModel);

                ncfModel = new NcfModel(this.databaseHelper);
                ncfRepository = new NcfRepository(this.databaseHelper, ncfModel);

                this.ecfTypeModel = new EcfTypeModel();
                ecfTypeRepository = new EcfTypeRepository(this.ecfTypeModel);

                this.ecfSettingModel = new EcfSettingModel(this.databaseHelper);

                this.encfModel = new EncfModel(this.databaseHelper);
                encfRepository = new EncfRepository(this.databaseHelper, this.companyModel, this.encfModel, this.ecfSettingModel);
                initialized = true;

                return Result<bool>.Success(initialized);
            }
            catch (Exception ex)
            {
                initialized = false;
                return Result<bool>.Failure(ex.Message, ex);
            }
        }

        public static bool IsInitialized => initialized;
        public static string NotInitializedMessage => notInitializedMessage;
        public static NcfTypeRepository NcfTypeRepository => ncfTypeRepository;
        public static NcfRepository NcfRepository => ncfRepository;
        public static NcfModel NcfModel => ncfModel;
        public static EcfTypeRepository EcfTypeRepository => ecfTypeRepository;
        public static EncfRepository EncfRepository => encfRepository;
    }
}
