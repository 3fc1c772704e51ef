/*
 * Describes a debt collector with contact data and commission; the two static helpers give the
 * property names that lists bind as value (code) and as displayed text (name).
 */
namespace Entities.POS
{
    /// <summary>
    /// Debt collector (cxc_cobradores).
    /// </summary>
    public class Collector
    {
        public string CompanyCode { get; set; }
        public string CollectorCode { get; set; }
        public string CollectorName { get; set; }
        public string CollectorAddress { get; set; }
        public string CollectorPhone { get; set; }
        public string CollectorPhone2 { get; set; }
        public decimal Commission { get; set; }

        public static string GetValueMember() => "CollectorCode";
        public static string GetDisplayMember() => "CollectorName";
    }
}
