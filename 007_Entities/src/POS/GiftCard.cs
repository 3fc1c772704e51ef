using System;
using T = System.String;

namespace Entities.POS
{
    /// <summary>
    /// Expirationdate defaults to one year from creation in local time, although Expires starts
    /// false. AdvancePayment stays null until assigned.
    /// </summary>
    public class GiftCard
    {
        public GiftCard()
        {
            Addressee = string.Empty;
            Amount = 0;
            Expires = false;
            Expirationdate = DateTime.Now.AddYears(1);
            CompanyCode = string.Empty;
            GiftCardId = 0;
            GiftCardCode = string.Empty;
            GiftCardStatus = string.Empty;
            AdvancePayment = null;
        }

        public T Addressee { get; set; }

        public decimal Amount { get; set; }

        public bool Expires { get; set; }

        public DateTime Expirationdate { get; set; }

        public T CompanyCode { get; set; }


        public int GiftCardId { get; set; }

        public T GiftCardCode { get; set; }


        public T GiftCardStatus { get; set; }

        public AdvancePayment AdvancePayment { get; set; }
    }
}
