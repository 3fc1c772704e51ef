/*
 * Holds the host names, auth values, merchant and terminal IDs, timeout, port and log path for a
 * terminal link. It also has two switches: TaxesInVoucher and Ingenico. There is no logic, and
 * Settings exposes one instance as QuaberixIngenicoSettings.
 */
namespace Entities
{
    public class QuaberixIngenicoSettings
    {
        public QuaberixIngenicoSettings()
        {
        }

        public string HostName { get; set; }
        public string HostName2 { get; set; }
        public string Auth1 { get; set; }
        public string Auth2 { get; set; }
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public int Timeout { get; set; }
        /// <summary>
        /// Port is a string here, while Timeout is an int.
        /// </summary>
        public string Port { get; set; }
        public string LogPath { get; set; }
        public bool TaxesInVoucher { get; set; }
        public bool Ingenico { get; set; }
    }
}
