namespace Entities.POS
{
    /// <summary>
    /// Company the user works in, with the catalogs it reads from and its billing options.
    /// </summary>
    public class Company
    {
        public string CompanyCode { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string City { get; set; }
        public string Phones { get; set; }
        public string Rnc { get; set; }
        public string Expiration { get; set; }
        public string Status { get; set; }
        /// <summary>
        /// Company whose inventory catalog (products, registers, cashiers) this company uses.
        /// </summary>
        public string CompanyCatalogCode { get; set; }
        public string Web { get; set; }
        public string Slogan { get; set; }
        public string Owner { get; set; }
        /// <summary>
        /// "S" when the company is offered in the company list.
        /// </summary>
        public string Visible { get; set; }
        public int FiscalPrinter { get; set; }
        public bool CardnetConnected { get; set; }
        public bool QuaberixConnected { get; set; }
        public bool VisanetConnected { get; set; }
        public bool ConsolidatedInvoice { get; set; }
        /// <summary>
        /// The user's default company.
        /// </summary>
        public bool Default { get; set; }
        /// <summary>
        /// Company whose customer catalog (receivables) this company uses.
        /// </summary>
        public string CompanyCustomerCatalogCode { get; set; }
        /// <summary>
        /// 1 values items at the last cost, otherwise at the average cost.
        /// </summary>
        public int CostMethod { get; set; }
        public bool ElectronicBilling { get; set; }
        public bool UseSerials { get; set; }
        public bool UseLots { get; set; }
        public int MultiCurrency { get; set; }
        public bool MultiCurrencyBilling { get; set; }
        public int FunctionalCurrencyId { get; set; }
        public int LocalCurrencyId { get; set; }
        public int SecondCurrencyId { get; set; }
        public string DescriptionText { get; set; }

        public static string GetValueMember() => "CompanyCode";
        public static string GetDisplayMember() => "DescriptionText";
    }
}
