using System;

namespace Entities.POS
{
    /// <summary>
    /// One exchange rate between two currency ids; GetCurrencyAmount divides when Factor is "D" and
    /// otherwise multiplies.
    /// </summary>
    public class CurrencyRate
    {
        public int RelationId { get; set; }

        public int OriginCurrencyId { get; set; }

        public int DestinationCurrencyId { get; set; }

        public string Factor { get; set; }

        public decimal Rate { get; set; }

        public DateTime RelationDate { get; set; }
    }
}
