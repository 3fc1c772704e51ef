/*
 * Holds one company's accounts-receivable settings: code options, default account, zone, seller
 * and collector codes, credit terms, location IDs and search options. It has no logic. Several
 * option-like values are stored as strings or ints rather than bools, so their meaning rests on
 * the code that reads them.
 */
using System;

namespace Entities.POS
{
    public class AccountRecivableSettings
    {
        public string CompanyCode { get; set; }

        public string AutomaticCode { get; set; }
        public string WarnDuplicatedName { get; set; }
        public string MandatoryOrder { get; set; }

        public string ClosedCredit { get; set; }
        public string AccountRecivableCode { get; set; }
        public string ZoneCode { get; set; }
        public string SellerCode { get; set; }
        public string CollectorCode { get; set; }
        /// <summary>
        /// The credit limit, credit condition and discount percent are doubles, not decimals, so
        /// sums made from them can pick up binary rounding.
        /// </summary>
        public Double CreditLimit { get; set; }
        public Double CreditCondition { get; set; }
        public Double DiscountPercent { get; set; }
        public string PriceType { get; set; }
        public int NcfType { get; set; }
        public string SubZoneCode { get; set; }
        public int CountryID { get; set; }
        public int ProvinceID { get; set; }
        public int CityID { get; set; }
        public int SectorID { get; set; }
        /// <summary>
        /// These search and warning options are ints. Only DetailedHistoryColoring below is a true
        /// bool.
        /// </summary>
        public int SearchByCriteria { get; set; }
        public int InteractiveSearch { get; set; }
        public int LoadSearch { get; set; }
        public int ReturnedCheck { get; set; }
        public int PendingBills { get; set; }
        public int SearchTerms { get; set; }
        public Double GovermentHoldPercent { get; set; }
        public bool DetailedHistoryColoring { get; set; }
    }
}
