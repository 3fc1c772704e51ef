using System;

namespace Entities.POS
{
    /// <summary>
    /// Links a cash box to a deal through the offer id alone.
    /// </summary>
    public class DealCashBox
    {
        public int OfferID { get; set; }
    }
}
