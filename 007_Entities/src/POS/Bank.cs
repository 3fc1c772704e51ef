/*
 * Holds a bank's code and name for a company.
 */
namespace Entities.POS
{
    public class Bank
    {
        public string CompanyCode { get; set; }

        public string BankCode { get; set; }
        public string BankName { get; set; }

        /// <summary>
        /// These return property names as plain strings, so renaming BankCode or BankName means
        /// changing them here too.
        /// </summary>
        public static string GetValueMember() { return "BankCode"; }
        public static string GetDisplayMember() { return "BankName"; }
    }
}
