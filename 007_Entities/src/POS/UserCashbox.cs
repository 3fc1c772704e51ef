/*
 * Links a user to a company's cashbox and marks whether it is that user's default.
 */
namespace Entities.POS
{
    public class UserCashbox
    {
        public int UserId { get; set; }
        public string CompanyCode { get; set; }
        public string CashboxCode { get; set; }
        public bool Default { get; set; }
    }
}
