/*
 * Holds merchant and terminal IDs, two host names, two auth values and a timeout as plain
 * settings. It has no logic.
 */
namespace Entities.POS
{
    public class QuaberixSettings
    {
        public string MerchantID { get; set; }
        public string TerminalID { get; set; }
        public string HostName { get; set; }
        public string HostName2 { get; set; }
        public string Auth1 { get; set; }
        public string Auth2 { get; set; }
        public int TimeOut { get; set; }
    }
}
