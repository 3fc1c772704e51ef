using System;

namespace Entities.POS
{
    /// <summary>
    /// Gift card with recipient, amount, expiry, code and status, optionally tied to an advance
    /// payment.
    /// </summary>
    public class GiftCard
    {
        public GiftCard()
        {
            Addressee = string.Empty;
            Amount = 0;
            Expires = false;
            // The expiration date starts one year after creation even though Expires starts false,
            // so the date only counts once Expires is turned on.
            Expirationdate = DateTime.Now.AddYears(1);
            CompanyCode = string.Empty;
            GiftCardId = 0;
            GiftCardCode = string.Empty;
            GiftCardStatus = string.Empty;
            // No advance payment is linked until one is assigned.
            AdvancePayment = null;
        }

        public string Addressee { get; set; }

        public decimal Amount { get; set; }

        public bool Expires { get; set; }

        public DateTime Expirationdate { get; set; }

        public string CompanyCode { get; set; }


        public int GiftCardId { get; set; }

        public string GiftCardCode { get; set; }


        public string GiftCardStatus { get; set; }

        public AdvancePayment AdvancePayment { get; set; }
    }
}
