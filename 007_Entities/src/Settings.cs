/*
 * Top-level application settings. They cover the API URL, company, language, cash denominations
 * per currency, image, report and advertising paths, and display and input options. The same
 * object also holds the nested connection, log, API, card, share, scale and single-cashbox
 * settings. There is no logic, and the constructor leaves every member at its default.
 */
using System.Collections.Generic;

namespace Entities
{
    public class Settings
    {
        public string Url { get; set; }
        public string Company { get; set; }
        /// <summary>
        /// The bill denominations are kept as a separate decimal array for each currency: the base
        /// currency, USD and EUR.
        /// </summary>
        public decimal[] Bills { get; set; }
        public decimal[] BillsUSD { get; set; }
        public decimal[] BillsEUR { get; set; }
        public string Language { get; set; }
        public Connection Connection { get; set; }
        /// <summary>
        /// log and api are lowercase property names, unlike their siblings, so anything that maps
        /// names onto them must use that exact spelling.
        /// </summary>
        public Log log { get; set; }
        public Api api { get; set; }
        public string CompanyLogoPath { get; set; }
        public string ProductsImagesPath { get; set; }
        public string DepartmentsImagesPath { get; set; }
        public string LogoPath { get; set; }
        public bool CustomerScreen { get; set; }
        public bool PersonalizedKeyboard { get; set; }
        public bool VirtualKeyboard { get; set; }
        public string ReportsPath { get; set; }
        public string AdvertisingPath { get; set; }
        public string AdvertVideoFile { get; set; }
        public string ConnectionChain { get; set; }
        public string Scanner { get; set; }
        public string Scale { get; set; }
        /// <summary>
        /// This flag sits beside the ScaleSettings list below.
        /// </summary>
        public bool UseScaleSettings { get; set; }
        public QuaberixIngenicoSettings QuaberixIngenicoSettings { get; set; }
        public CardNetSettingsV2 CardNetSettings { get; set; }
        public ShareSettings ShareSettings { get; set; }
        public List<ScaleSettings> ScaleSettings { get; set; }
        public SingleCashboxMode SingleCashboxMode { get; set; }

        public Settings()
        {
        }
    }
}
