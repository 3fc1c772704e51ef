namespace Entities.POS
{
    /// <summary>
    /// Bank account of a customer, with flags for the default account and for accounts already
    /// updated.
    /// </summary>
    public class CustomerBankAccount
    {
        public string CompanyCode { get; set; }

        public string CustomerCode { get; set; }

        public string BankCode { get; set; }

        public string AccountNumber { get; set; }

        public string Status { get; set; }

        public bool Default { get; set; }

        public bool Updated { get; set; }
    }
}
