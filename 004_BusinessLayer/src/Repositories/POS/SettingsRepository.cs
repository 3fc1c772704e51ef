/*
 * Builds the shared settings object that the rest of the program reads, and exposes some of its
 * values. SetSettings loads base settings from SettingsModel. It then overwrites the connection
 * and logging fields with values from the application's saved settings, and replaces the
 * card-terminal and sharing sections with new objects built from those same saved settings. The
 * getters read straight from the shared field, so they rely on SetSettings having run first.
 */
using Entities.POS;
using Entities;
using BusinessLayer.Models.POS;

namespace BusinessLayer.Repositories.POS
{
    public class SettingsRepository : AppRepository
    {

        public static void SetSettings()
        {
            // The model supplies the base object. Its Connection and log members must already
            // exist, because only their fields are assigned below.
            settings = new SettingsModel().Get();
            // Server, port, database, credentials, pooling and pool sizes always come from the
            // saved application settings, whatever the model returned.
            settings.Connection.Server = CustomLibrary.Properties.Settings.Default.ConnectionHost;
            settings.Connection.Port = CustomLibrary.Properties.Settings.Default.ConnectionPort;
            settings.Connection.Database = CustomLibrary.Properties.Settings.Default.ConnectionDatabase;
            settings.Connection.UserId = CustomLibrary.Properties.Settings.Default.ConnectionUser;
            settings.Connection.Password = CustomLibrary.Properties.Settings.Default.ConnectionPassword;
            settings.Connection.Pooling = CustomLibrary.Properties.Settings.Default.ConnectionPooling;
            settings.Connection.MinPoolSize = CustomLibrary.Properties.Settings.Default.MinPoolSize;
            settings.Connection.MaxPoolSize = CustomLibrary.Properties.Settings.Default.MaxPoolSize;
            // Logging options are taken from the saved settings in the same way, field by field.
            settings.log.UseConsole = CustomLibrary.Properties.Settings.Default.LogUseConsole;
            settings.log.UseMessageBox = CustomLibrary.Properties.Settings.Default.LogUseMessageBox;
            settings.log.UseMail = CustomLibrary.Properties.Settings.Default.LogUseMail;
            settings.log.UseFile = CustomLibrary.Properties.Settings.Default.LogUseFile;
            settings.log.FilePath = CustomLibrary.Properties.Settings.Default.LogFilePath;

            // A new object replaces any Quaberix settings from the model; Ingenico chooses between the
            // two Quaberix paths in VerifoneRepository.
            settings.QuaberixIngenicoSettings = new QuaberixIngenicoSettings
            {
                HostName = CustomLibrary.Properties.Settings.Default.QuaberixHostName,
                HostName2 = CustomLibrary.Properties.Settings.Default.QuaberixHostName2,
                Auth1 = CustomLibrary.Properties.Settings.Default.QuaberixAuth1,
                Auth2 = CustomLibrary.Properties.Settings.Default.QuaberixAuth2,
                MerchantID = CustomLibrary.Properties.Settings.Default.QuaberixMerchantID,
                TerminalID = CustomLibrary.Properties.Settings.Default.QuaberixTerminalID,
                Timeout = CustomLibrary.Properties.Settings.Default.QuaberixTimeOut,
                Port = CustomLibrary.Properties.Settings.Default.QuaberixPort,
                LogPath = CustomLibrary.Properties.Settings.Default.QuaberixLogPath,
                TaxesInVoucher = CustomLibrary.Properties.Settings.Default.QuaberixTaxesInVoucher,
                Ingenico = CustomLibrary.Properties.Settings.Default.QuaberixIngenico
            };

            // The CardNetSettings section is replaced whole, so any local or remote host, port,
            // timeout or log path the model returned is discarded.
            settings.CardNetSettings = new CardNetSettingsV2
            {
                LocalHost = CustomLibrary.Properties.Settings.Default.CardNetLocalHost,
                LocalPort = CustomLibrary.Properties.Settings.Default.CardNetLocalPort,
                RemoteHost = CustomLibrary.Properties.Settings.Default.CardNetRemoteHost,
                RemotePort = CustomLibrary.Properties.Settings.Default.CardNetRemotePort,
                Timeout = CustomLibrary.Properties.Settings.Default.CardNetTimeout,
                LogPath = CustomLibrary.Properties.Settings.Default.CardNetLogPath,
            };

            // Sharing options, including the mail account user and password, replace any from the
            // model in the same way.
            settings.ShareSettings = new ShareSettings
            {
                ShareInvoice = CustomLibrary.Properties.Settings.Default.ShareInvoice,
                ShareInvoiceByEmail = CustomLibrary.Properties.Settings.Default.ShareInvoiceByEmail,
                ShareInvoiceByEmailUser = CustomLibrary.Properties.Settings.Default.ShareInvoiceByEmailUser,
                ShareInvoiceByEmailPassword = CustomLibrary.Properties.Settings.Default.ShareInvoiceByEmailPassword,
                ShareInvoicePath = CustomLibrary.Properties.Settings.Default.ShareInvoicePath,
            };
        }

        /// <summary>
        /// Each getter returns the value held in the shared settings at the time of the call. The
        /// Bills arrays come back as references, so changes a caller makes to them show up in
        /// settings.
        /// </summary>
        public static string GetUrl()
        {
            return settings.Url;
        }

        public static decimal[] GetBills()
        {
            return settings.Bills;
        }

        public static decimal[] GetBillsUSD()
        {
            return settings.BillsUSD;
        }


        public static decimal[] GetBillsEUR()
        {
            return settings.BillsEUR;
        }

        public static string GetLanguage()
        {
            return settings.Language;
        }

        public static string GetCompany()
        {
            return settings.Company;
        }
        /// <summary>
        /// Returns the same CompanyLogoPath field as GetLogoPath below.
        /// </summary>
        public static string GetCompanyLogoPath()
        {
            return settings.CompanyLogoPath;
        }

        public static string GetProductsImagesPath()
        {
            return settings.ProductsImagesPath;
        }

        public static string DepartmentsImagesPath()
        {
            return settings.DepartmentsImagesPath;
        }
        public static string GetLogoPath()
        {
            return settings.CompanyLogoPath;
        }

        public static string GetScannerName()
        {
            return settings.Scanner;
        }

        public static string GetScaleName()
        {
            return settings.Scale;
        }

    }
}
